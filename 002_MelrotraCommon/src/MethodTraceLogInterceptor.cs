namespace Melrotra.Common
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Text;
    using Ninject.Extensions.Interception;

    /// <summary>
    ///   Intercepts calls to methods and logs trace messages.
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Is instantiated by ninject")]
    public class MethodTraceLogInterceptor : IInterceptor
    {
        /// <summary>
        ///   The logger
        /// </summary>
        private readonly ILegacyLogger logger;

        /// <summary>
        ///   Initializes a new instance of the <see cref="MethodTraceLogInterceptor" /> class.
        /// </summary>
        /// <param name="logger">The logger.</param>
        public MethodTraceLogInterceptor(ILegacyLogger logger)
        {
            this.logger = logger;
        }

        /// <summary>
        ///   Intercepts the specified method invocation.
        /// </summary>
        /// <param name="invocation">The method invocation.</param>
        [SuppressMessage("ReSharper", "CSharpWarnings::CS0168", Justification = "Rethrow is intended")]
        public void Intercept(IInvocation invocation)
        {
            try
            {
                // AfterInvoke sits inside the try, so an exception from its own logging is
                // reported through OnError as if the method had failed.
                this.BeforeInvoke(invocation);
                invocation.Proceed();
                this.AfterInvoke(invocation);
            }
            catch (Exception exception)
            {
                this.OnError(invocation, exception);
                // Plain throw keeps the original stack trace; the interceptor never swallows an
                // exception.
                throw;
            }
        }

        /// <summary>
        ///   Gets signature of the called method.
        /// </summary>
        /// <param name="invocation">The invocation.</param>
        /// <returns>A string representing the method's signature.</returns>
        private static string GetMethodSignature(IInvocation invocation)
        {
            var returnType = invocation.Request.Method.ReturnType.Name;
            var className = invocation.Request.Method.DeclaringType.FullName;
            var methodName = invocation.Request.Method.Name;
            // Produces, for example, "String Ns.Type.Name(a = 1, b = x)".
            var args = GetArguments(invocation);
            return returnType + " " + className + "." + methodName + "(" + args + ")";
        }

        /// <summary>
        ///   Gets the arguments given to the called method.
        /// </summary>
        /// <param name="invocation">The invocation.</param>
        /// <returns>A string containing the name and value of the method's arguments.</returns>
        private static string GetArguments(IInvocation invocation)
        {
            var parameters = invocation.Request.Method.GetParameters();
            var arguments = new StringBuilder();
            for (var i = 0; i < parameters.Length; i++)
            {
                arguments.Append(parameters[i].Name);
                arguments.Append(" = ");
                // Parameters and arguments are paired by position; a null argument appends nothing
                // after " = ".
                arguments.Append(invocation.Request.Arguments[i]);
                arguments.Append(", ");
            }

            // remove last ", "
            if (arguments.Length > 2)
            {
                // Drops the trailing ", ". A method without parameters yields an empty string.
                arguments.Length -= 2;
            }

            return arguments.ToString();
        }

        /// <summary>
        ///   Called before a method is invoked.
        /// </summary>
        /// <param name="invocation">The invocation.</param>
        private void BeforeInvoke(IInvocation invocation)
        {
            // Building the signature formats every argument, so it is skipped entirely when
            // tracing is off.
            if (!this.logger.IsTraceEnabled)
            {
                return;
            }

            var methodSignature = GetMethodSignature(invocation);

            this.logger.Trace("executing '{0}'.", methodSignature);
        }

        /// <summary>
        ///   Called after a method is invoked.
        /// </summary>
        /// <param name="invocation">The invocation.</param>
        private void AfterInvoke(IInvocation invocation)
        {
            if (!this.logger.IsTraceEnabled)
            {
                return;
            }

            var methodSignature = GetMethodSignature(invocation);
            // Void methods have no return value to show.
            if (invocation.Request.Method.ReturnType != typeof(void))
            {
                this.logger.Trace("executed '{0}' with return value = '{1}'.", methodSignature, invocation.ReturnValue);
            }
            else
            {
                this.logger.Trace("executed '{0}'.", methodSignature);
            }
        }

        /// <summary>
        ///   Called when an exception is thrown in an invoked method.
        /// </summary>
        /// <param name="invocation">The invocation.</param>
        /// <param name="exception">The exception.</param>
        private void OnError(IInvocation invocation, Exception exception)
        {
            // The exception is logged only at trace level here; callers still receive it through
            // the rethrow.
            if (!this.logger.IsTraceEnabled)
            {
                return;
            }

            var methodSignature = GetMethodSignature(invocation);

            this.logger.Trace(exception, "executed '{0}' with exception.", methodSignature);
        }
    }
}

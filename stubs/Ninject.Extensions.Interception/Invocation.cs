// Replacement for the Ninject.Extensions.Interception extension, written from this repository's callers.
namespace Ninject.Extensions.Interception
{
    using System.Reflection;
    using System.Runtime.ExceptionServices;

    /// <summary>Runs one call through the interceptor chain and then on the target.</summary>
    internal sealed class Invocation : IInvocation
    {
        /// <summary>The interceptors, in the order they were bound.</summary>
        private readonly IInterceptor[] interceptors;

        /// <summary>The index of the interceptor that <see cref="Proceed" /> calls next.</summary>
        private int next;

        /// <summary>Initializes a new instance of the <see cref="Invocation" /> class.</summary>
        public Invocation(IProxyRequest request, IInterceptor[] interceptors)
        {
            this.Request = request;
            this.interceptors = interceptors;
        }

        /// <inheritdoc />
        public IProxyRequest Request { get; }

        /// <inheritdoc />
        public object ReturnValue { get; set; }

        /// <inheritdoc />
        public void Proceed()
        {
            var index = this.next;
            if (index < this.interceptors.Length)
            {
                this.next = index + 1;
                try
                {
                    this.interceptors[index].Intercept(this);
                }
                finally
                {
                    this.next = index;
                }

                return;
            }

            try
            {
                this.ReturnValue = this.Request.Method.Invoke(this.Request.Target, this.Request.Arguments);
            }
            catch (TargetInvocationException exception) when (exception.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
            }
        }
    }

    /// <summary>The method call that an interception proxy received.</summary>
    internal sealed class ProxyRequest : IProxyRequest
    {
        /// <summary>Initializes a new instance of the <see cref="ProxyRequest" /> class.</summary>
        public ProxyRequest(MethodInfo method, object[] arguments, object target)
        {
            this.Method = method;
            this.Arguments = arguments;
            this.Target = target;
        }

        /// <inheritdoc />
        public MethodInfo Method { get; }

        /// <inheritdoc />
        public object[] Arguments { get; }

        /// <inheritdoc />
        public object Target { get; }
    }
}

// Replacement for the Ninject.Extensions.Interception extension, written from this repository's callers.
namespace Ninject.Extensions.Interception
{
    using System.Reflection;

    /// <summary>One call made through an interception proxy.</summary>
    public interface IInvocation
    {
        /// <summary>Gets the method, arguments and target of the call.</summary>
        IProxyRequest Request { get; }

        /// <summary>Gets or sets the value returned to the caller.</summary>
        object ReturnValue { get; set; }

        /// <summary>Passes the call to the next interceptor or, after the last one, to the target.</summary>
        void Proceed();
    }

    /// <summary>The method call that an interception proxy received.</summary>
    public interface IProxyRequest
    {
        /// <summary>Gets the called method, as declared by the service interface.</summary>
        MethodInfo Method { get; }

        /// <summary>Gets the arguments of the call.</summary>
        object[] Arguments { get; }

        /// <summary>Gets the instance that the proxy wraps.</summary>
        object Target { get; }
    }
}

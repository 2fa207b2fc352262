// Replacement for the Ninject.Extensions.Interception extension, written from this repository's callers.
namespace Ninject.Extensions.Interception
{
    /// <summary>Intercepts method calls made through an interception proxy.</summary>
    public interface IInterceptor
    {
        /// <summary>Handles one intercepted call; call <see cref="IInvocation.Proceed" /> to continue it.</summary>
        /// <param name="invocation">The intercepted call.</param>
        void Intercept(IInvocation invocation);
    }
}

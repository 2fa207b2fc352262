// Replacement for the Ninject.Extensions.Interception extension, written from this repository's callers.
namespace Ninject.Extensions.Interception
{
    using Ninject.Activation.Strategies;
    using Ninject.Modules;

    /// <summary>Enables interception in a kernel, creating the proxies with LinFu.DynamicProxy.</summary>
    public class LinFuModule : NinjectModule
    {
        /// <summary>Registers the activation strategy that wraps intercepted instances in proxies.</summary>
        public override void Load()
        {
            this.Kernel.Components.Add<IActivationStrategy, LinFuProxyStrategy>();
        }
    }
}

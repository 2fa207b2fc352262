// Replacement for the Ninject.Extensions.Interception extension, written from this repository's callers.
namespace Ninject.Extensions.Interception.Infrastructure.Language
{
    using System;
    using Ninject.Planning.Bindings;
    using Ninject.Syntax;

    /// <summary>Adds interception to Ninject's binding syntax.</summary>
    public static class InterceptExtensions
    {
        /// <summary>Starts adding interceptors to the binding; needs <see cref="LinFuModule" /> in the kernel.</summary>
        /// <typeparam name="T">The service type of the binding, an interface.</typeparam>
        /// <param name="syntax">The binding syntax.</param>
        /// <returns>The syntax to name the interceptor with.</returns>
        public static IInterceptSyntax Intercept<T>(this IBindingOnSyntax<T> syntax)
        {
            if (syntax == null)
            {
                throw new ArgumentNullException(nameof(syntax));
            }

            return new InterceptSyntax(syntax.BindingConfiguration);
        }

        /// <summary>Names the interceptor of a binding.</summary>
        private sealed class InterceptSyntax : IInterceptSyntax
        {
            /// <summary>The configuration of the intercepted binding.</summary>
            private readonly IBindingConfiguration binding;

            /// <summary>Initializes a new instance of the <see cref="InterceptSyntax" /> class.</summary>
            public InterceptSyntax(IBindingConfiguration binding)
            {
                this.binding = binding;
            }

            /// <inheritdoc />
            public void With<TInterceptor>()
                where TInterceptor : IInterceptor
            {
                LinFuProxyStrategy.AddInterceptor(this.binding, typeof(TInterceptor));
            }
        }
    }

    /// <summary>Names the interceptor that calls through the binding's proxies go through.</summary>
    public interface IInterceptSyntax
    {
        /// <summary>
        ///   Adds <typeparamref name="TInterceptor" />, resolved from the kernel for each activated
        ///   instance, after any interceptors added before.
        /// </summary>
        /// <typeparam name="TInterceptor">The interceptor type.</typeparam>
        void With<TInterceptor>()
            where TInterceptor : IInterceptor;
    }
}

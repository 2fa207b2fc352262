// Replacement for the Ninject.Extensions.Interception extension, written from this repository's callers.
namespace Ninject.Extensions.Interception
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using LinFu.DynamicProxy;
    using Ninject.Activation;
    using Ninject.Activation.Strategies;
    using Ninject.Planning.Bindings;
    using LinFuInterceptor = LinFu.DynamicProxy.IInterceptor;

    /// <summary>Replaces activated instances of intercepted bindings with LinFu proxies.</summary>
    internal sealed class LinFuProxyStrategy : ActivationStrategy
    {
        /// <summary>The binding metadata key under which the interceptor types are kept.</summary>
        private const string InterceptorsKey = "Ninject.Extensions.Interception.Interceptors";

        /// <summary>The proxy factory; its type cache is shared, so type creation is locked.</summary>
        private static readonly ProxyFactory Factory = new ProxyFactory();

        /// <summary>Adds an interceptor type to a binding.</summary>
        /// <param name="binding">The binding configuration.</param>
        /// <param name="interceptorType">The interceptor type, resolved from the kernel at activation.</param>
        public static void AddInterceptor(IBindingConfiguration binding, Type interceptorType)
        {
            var types = binding.Metadata.Get<List<Type>>(InterceptorsKey);
            if (types == null)
            {
                types = new List<Type>();
                binding.Metadata.Set(InterceptorsKey, types);
            }

            types.Add(interceptorType);
        }

        /// <summary>Wraps the instance in a proxy of the requested service interface.</summary>
        /// <param name="context">The activation context.</param>
        /// <param name="reference">The instance; replaced with the proxy.</param>
        public override void Activate(IContext context, InstanceReference reference)
        {
            var types = context.Binding.Metadata.Get<List<Type>>(InterceptorsKey);
            if (types == null || types.Count == 0 || reference.Instance is IProxy)
            {
                return;
            }

            var service = context.Request.Service;
            if (!service.IsInterface)
            {
                throw new NotSupportedException("Interception proxies only interface services, not " + service.FullName + ".");
            }

            var interceptors = types.Select(type => (IInterceptor)context.Kernel.Get(type)).ToArray();
            var extraInterfaces = reference.Instance is IDisposable && !typeof(IDisposable).IsAssignableFrom(service)
                ? new[] { typeof(IDisposable) }
                : Type.EmptyTypes;
            Type proxyType;
            lock (Factory)
            {
                proxyType = Factory.CreateProxyType(service, extraInterfaces);
            }

            var proxy = (IProxy)Activator.CreateInstance(proxyType);
            proxy.Interceptor = new ChainAdapter(reference.Instance, interceptors);
            reference.Instance = proxy;
        }

        /// <summary>Passes the calls LinFu intercepts to the Ninject interceptor chain.</summary>
        private sealed class ChainAdapter : LinFuInterceptor
        {
            /// <summary>The wrapped instance.</summary>
            private readonly object target;

            /// <summary>The interceptors of the binding.</summary>
            private readonly IInterceptor[] interceptors;

            /// <summary>Initializes a new instance of the <see cref="ChainAdapter" /> class.</summary>
            public ChainAdapter(object target, IInterceptor[] interceptors)
            {
                this.target = target;
                this.interceptors = interceptors;
            }

            /// <summary>Runs one call through the chain.</summary>
            /// <param name="info">The call LinFu intercepted.</param>
            /// <returns>The value to return to the caller.</returns>
            public object Intercept(InvocationInfo info)
            {
                var method = info.TargetMethod;
                if (method.IsGenericMethodDefinition)
                {
                    method = method.MakeGenericMethod(info.TypeArguments);
                }

                var invocation = new Invocation(new ProxyRequest(method, info.Arguments, this.target), this.interceptors);
                invocation.Proceed();
                var returnType = method.ReturnType;
                if (invocation.ReturnValue == null && returnType.IsValueType && returnType != typeof(void))
                {
                    return Activator.CreateInstance(returnType);
                }

                return invocation.ReturnValue;
            }
        }
    }
}

// Replacement for the Ninject.Extensions.NamedScope extension, written from this repository's callers.
namespace Ninject.Extensions.NamedScope
{
    using System;
    using Ninject.Activation;
    using Ninject.Syntax;

    /// <summary>Adds the call scope to Ninject's binding syntax.</summary>
    public static class CallScopeExtensions
    {
        /// <summary>
        ///   Shares one instance of the binding within the resolution tree of one top-level request:
        ///   all injections below the same root <c>Get</c> receive the same instance, and the next
        ///   top-level <c>Get</c> receives a new one.
        /// </summary>
        /// <typeparam name="T">The service type of the binding.</typeparam>
        /// <param name="syntax">The binding syntax.</param>
        /// <returns>The syntax to continue the binding with.</returns>
        public static IBindingNamedWithOrOnSyntax<T> InCallScope<T>(this IBindingInSyntax<T> syntax)
        {
            if (syntax == null)
            {
                throw new ArgumentNullException(nameof(syntax));
            }

            return syntax.InScope(context => GetRootRequest(context.Request));
        }

        /// <summary>Walks up the parent requests to the top-level request of the resolution tree.</summary>
        /// <param name="request">A request within the tree.</param>
        /// <returns>The top-level request, used as the scope object.</returns>
        private static IRequest GetRootRequest(IRequest request)
        {
            while (request.ParentRequest != null)
            {
                request = request.ParentRequest;
            }

            return request;
        }
    }
}

// Replacement for the Appccelerate library's event broker interface, written from the callers in this repository.
namespace Appccelerate.EventBroker
{
    using System;

    /// <summary>Connects attributed publishers and subscribers by topic.</summary>
    public interface IEventBroker : IDisposable
    {
        /// <summary>Registers the publications and subscriptions of <paramref name="item"/>.</summary>
        void Register(object item);

        /// <summary>Removes the publications and subscriptions of <paramref name="item"/>.</summary>
        void Unregister(object item);
    }
}

// Replacement for the Appccelerate library's event broker attributes, written from the callers in this repository.
namespace Appccelerate.EventBroker
{
    using System;

    /// <summary>Which handler kinds a publication allows.</summary>
    public enum HandlerRestriction
    {
        /// <summary>Any handler kind.</summary>
        None,

        /// <summary>Only handlers that run synchronously.</summary>
        Synchronous,

        /// <summary>Only handlers that run asynchronously.</summary>
        Asynchronous,
    }

    /// <summary>Marks a public event whose raisings are published on a topic.</summary>
    [AttributeUsage(AttributeTargets.Event, AllowMultiple = true, Inherited = true)]
    public sealed class EventPublicationAttribute : Attribute
    {
        /// <summary>Publishes on <paramref name="topic"/> without restriction.</summary>
        public EventPublicationAttribute(string topic)
            : this(topic, HandlerRestriction.None)
        {
        }

        /// <summary>Publishes on <paramref name="topic"/> with the given restriction.</summary>
        public EventPublicationAttribute(string topic, HandlerRestriction restriction)
        {
            this.Topic = topic ?? throw new ArgumentNullException(nameof(topic));
            this.HandlerRestriction = restriction;
        }

        /// <summary>Gets the topic.</summary>
        public string Topic { get; }

        /// <summary>Gets the handler restriction.</summary>
        public HandlerRestriction HandlerRestriction { get; }
    }

    /// <summary>Marks a public method <c>void M(object sender, TArgs e)</c> that receives a topic.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
    public sealed class EventSubscriptionAttribute : Attribute
    {
        /// <summary>Subscribes to <paramref name="topic"/>, delivered by <paramref name="handlerType"/>
        /// (<see cref="Handlers.OnPublisher"/> or <see cref="Handlers.OnUserInterface"/>).</summary>
        public EventSubscriptionAttribute(string topic, Type handlerType)
        {
            this.Topic = topic ?? throw new ArgumentNullException(nameof(topic));
            this.HandlerType = handlerType ?? throw new ArgumentNullException(nameof(handlerType));
        }

        /// <summary>Gets the topic.</summary>
        public string Topic { get; }

        /// <summary>Gets the handler kind.</summary>
        public Type HandlerType { get; }
    }
}

// Replacement for the Appccelerate library's event broker, written from the callers in this repository.
namespace Appccelerate.EventBroker
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.ExceptionServices;
    using System.Threading;
    using Appccelerate.EventBroker.Handlers;

    /// <summary>
    /// Connects public events marked <see cref="EventPublicationAttribute"/> with public methods
    /// marked <see cref="EventSubscriptionAttribute"/> of registered objects by topic (exact,
    /// ordinal). Registered objects are held weakly. Rules: a subscriber whose args parameter does
    /// not accept the raised args is skipped; a subscriber exception reaches the publisher
    /// unwrapped and stops delivery to the remaining subscribers; a publication restricted to
    /// <see cref="HandlerRestriction.Asynchronous"/> throws <see cref="InvalidOperationException"/>
    /// when fired with subscribers, since both handler kinds run synchronously; malformed events
    /// or subscription methods make <see cref="Register"/> throw <see cref="InvalidOperationException"/>.
    /// </summary>
    public class EventBroker : IEventBroker
    {
        private const BindingFlags PublicInstance = BindingFlags.Public | BindingFlags.Instance;
        private readonly object gate = new object();
        private readonly List<Registration> registrations = new List<Registration>();

        /// <inheritdoc/>
        public void Register(object item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            var registration = new Registration(item);
            Type type = item.GetType();
            foreach (EventInfo eventInfo in type.GetEvents(PublicInstance))
            {
                foreach (EventPublicationAttribute attribute in Attribute.GetCustomAttributes(eventInfo, typeof(EventPublicationAttribute), true))
                {
                    registration.Publications.Add(new Publication(this, attribute, eventInfo));
                }
            }

            SynchronizationContext context = SynchronizationContext.Current;
            foreach (MethodInfo method in type.GetMethods(PublicInstance))
            {
                foreach (EventSubscriptionAttribute attribute in Attribute.GetCustomAttributes(method, typeof(EventSubscriptionAttribute), true))
                {
                    registration.Subscriptions.Add(new Subscription(attribute, method, context));
                }
            }

            lock (this.gate)
            {
                this.registrations.RemoveAll(r => !r.Item.IsAlive);
                if (this.Find(item) != null)
                {
                    return;
                }

                registration.Publications.ForEach(p => p.Attach(item));
                this.registrations.Add(registration);
            }
        }

        /// <inheritdoc/>
        public void Unregister(object item)
        {
            lock (this.gate)
            {
                Registration registration = item == null ? null : this.Find(item);
                if (registration != null)
                {
                    this.registrations.Remove(registration);
                    registration.Removed = true;
                    registration.Publications.ForEach(p => p.Detach(item));
                }
            }
        }

        /// <summary>Detaches from all publishers and forgets every registration.</summary>
        public void Dispose()
        {
            lock (this.gate)
            {
                foreach (Registration registration in this.registrations)
                {
                    registration.Removed = true;
                    object item = registration.Item.Target;
                    if (item != null)
                    {
                        registration.Publications.ForEach(p => p.Detach(item));
                    }
                }

                this.registrations.Clear();
            }
        }

        private Registration Find(object item)
        {
            return this.registrations.FirstOrDefault(r => ReferenceEquals(r.Item.Target, item));
        }

        private void Fire(Publication publication, object sender, object e)
        {
            List<KeyValuePair<Registration, Subscription>> targets;
            lock (this.gate)
            {
                this.registrations.RemoveAll(r => !r.Item.IsAlive);
                targets = this.registrations
                    .SelectMany(r => r.Subscriptions
                        .Where(s => string.Equals(s.Topic, publication.Topic, StringComparison.Ordinal))
                        .Select(s => new KeyValuePair<Registration, Subscription>(r, s)))
                    .ToList();
            }

            if (publication.Restriction == HandlerRestriction.Asynchronous && targets.Count > 0)
            {
                throw new InvalidOperationException(
                    $"Topic '{publication.Topic}' allows only asynchronous handlers, but subscribers use synchronous ones.");
            }

            // Called outside the lock, so subscribers may register or unregister while handling.
            foreach (KeyValuePair<Registration, Subscription> target in targets)
            {
                object subscriber = target.Key.Item.Target;
                Subscription subscription = target.Value;
                if (subscriber != null && !target.Key.Removed && subscription.Accepts(e))
                {
                    subscription.Handler.Deliver(subscription.Context, () => subscription.Invoke(subscriber, sender, e));
                }
            }
        }

        private sealed class Registration
        {
            public volatile bool Removed;

            public Registration(object item)
            {
                this.Item = new WeakReference(item);
            }

            public WeakReference Item { get; }

            public List<Publication> Publications { get; } = new List<Publication>();

            public List<Subscription> Subscriptions { get; } = new List<Subscription>();
        }

        private sealed class Publication
        {
            private readonly EventBroker broker;
            private readonly EventInfo eventInfo;
            private readonly Delegate forwarder;

            public Publication(EventBroker broker, EventPublicationAttribute attribute, EventInfo eventInfo)
            {
                this.broker = broker;
                this.eventInfo = eventInfo;
                this.Topic = attribute.Topic;
                this.Restriction = attribute.HandlerRestriction;

                // Binds to any void (object-compatible sender, reference-type args) delegate, e.g. EventHandler<T>.
                MethodInfo forward = typeof(Publication).GetMethod(nameof(this.Forward));
                this.forwarder = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, forward, false)
                    ?? throw new InvalidOperationException(
                        $"Event {eventInfo.DeclaringType}.{eventInfo.Name} must have a handler like void (object sender, TArgs e) with a reference-type TArgs.");
            }

            public string Topic { get; }

            public HandlerRestriction Restriction { get; }

            public void Forward(object sender, object e)
            {
                this.broker.Fire(this, sender, e);
            }

            public void Attach(object item)
            {
                this.eventInfo.AddEventHandler(item, this.forwarder);
            }

            public void Detach(object item)
            {
                this.eventInfo.RemoveEventHandler(item, this.forwarder);
            }
        }

        private sealed class Subscription
        {
            private readonly MethodInfo method;
            private readonly Type argsType;

            public Subscription(EventSubscriptionAttribute attribute, MethodInfo method, SynchronizationContext context)
            {
                ParameterInfo[] parameters = method.GetParameters();
                if (method.ReturnType != typeof(void) || method.ContainsGenericParameters || parameters.Length != 2 || parameters[0].ParameterType != typeof(object))
                {
                    throw new InvalidOperationException(
                        $"Subscription {method.DeclaringType}.{method.Name} must have the signature void M(object sender, TArgs e).");
                }

                // Only the two handler kinds defined in this stub pass this check; the
                // Appccelerate library also offers others, such as OnBackground, and a
                // subscription naming one of them makes Register throw here.
                if (!typeof(IHandlerKind).IsAssignableFrom(attribute.HandlerType))
                {
                    throw new InvalidOperationException(
                        $"Subscription {method.DeclaringType}.{method.Name} uses unknown handler {attribute.HandlerType}; use OnPublisher or OnUserInterface.");
                }

                this.method = method;
                this.argsType = parameters[1].ParameterType;
                this.Topic = attribute.Topic;
                this.Handler = (IHandlerKind)Activator.CreateInstance(attribute.HandlerType);
                this.Context = context;
            }

            public string Topic { get; }

            public IHandlerKind Handler { get; }

            public SynchronizationContext Context { get; }

            public bool Accepts(object e)
            {
                return e == null ? !this.argsType.IsValueType : this.argsType.IsInstanceOfType(e);
            }

            public void Invoke(object subscriber, object sender, object e)
            {
                try
                {
                    this.method.Invoke(subscriber, new[] { sender, e });
                }
                catch (TargetInvocationException exception) when (exception.InnerException != null)
                {
                    ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
                }
            }
        }
    }
}

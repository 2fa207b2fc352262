namespace Melrotra.Common
{
    using Appccelerate.EventBroker;
    using Ninject;
    using Ninject.Activation;

    /// <summary>
    ///   Registers activated instances on the kernel's event broker, for use in OnActivation and
    ///   OnDeactivation.
    /// </summary>
    public static class EventBrokerRegistrar
    {
        public static void RegisterOnEventBroker<T>(IContext context, T instance)
        {
            context.Kernel.Get<IEventBroker>().Register(instance);
        }

        /// <summary>
        /// Registers on the user interface thread, so that the subscriptions on the user interface
        /// are delivered there.
        /// </summary>
        public static void RegisterOnEventBrokerSynchronized<T>(IContext context, T instance)
        {
            var eventBroker = context.Kernel.Get<IEventBroker>();
            context.Kernel.Get<IUserInterfaceThreadSynchronizer>().Execute(() => eventBroker.Register(instance));
        }

        public static void UnregisterFromEventBroker<T>(IContext context, T instance)
        {
            context.Kernel.Get<IEventBroker>().Unregister(instance);
        }
    }
}

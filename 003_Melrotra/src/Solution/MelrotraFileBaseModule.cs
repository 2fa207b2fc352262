/*
 * Binds the task scheduler and two loaders, all as transient. Each TaskScheduler is registered
 * with the event broker in synchronized form when Ninject activates it and unregistered when it is
 * deactivated. Its registration therefore follows the instance's lifetime.
 */
using Melrotra.Common;
using Ninject.Modules;

namespace Melrotra.Solution
{
    public class MelrotraFileBaseModule : NinjectModule
    {
        public override void Load()
        {
            Bind<ITaskScheduler>().To<Common.TaskScheduler>()
                                  .InTransientScope()
                                  .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized<Common.TaskScheduler>)
                                  .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker<Common.TaskScheduler>);

            Bind<IConfigurationFileLoader>().To<ConfigurationFileLoader>()
                                            .InTransientScope();
            Bind<IContentItemsHolderLoader>().To<ContentItemsHolderLoader>()
                                             .InTransientScope();
        }
    }
}

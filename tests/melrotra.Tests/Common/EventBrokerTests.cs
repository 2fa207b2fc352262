/*
 * Checks that progress events from a task scheduler reach a listener while the listener is
 * registered on the event broker, and stop reaching it once it is released. The kernel binds the
 * scheduler and the listener with activation and deactivation hooks from EventBrokerRegistrar, so
 * resolving an object registers it and releasing it unregisters it.
 */
using System;
using System.Collections.Generic;
using Appccelerate.EventBroker;
using Appccelerate.EventBroker.Handlers;
using Appccelerate.Events;
using Melrotra.Common;
using Ninject;
using Xunit;

namespace Melrotra.Tests.Common
{
    public class EventBrokerTests
    {
        [Fact]
        public void TaskProgressReachesSubscriberRegisteredOnActivationUntilItIsReleased()
        {
            var kernel = new StandardKernel(new NinjectSettings { LoadExtensions = false });
            kernel.Bind<IEventBroker>().To<EventBroker>().InSingletonScope();
            kernel.Bind<IUserInterfaceThreadSynchronizer>().ToConstant(new UserInterfaceThreadSynchronizer(null));
            kernel.Bind<ITaskScheduler>().To<TaskScheduler>()
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized<TaskScheduler>)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker<TaskScheduler>);
            kernel.Bind<ProgressListener>().ToSelf().InSingletonScope()
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBroker)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            // The listener is resolved before the scheduler runs any task, so its activation hook
            // has registered it before the first event is published.
            var listener = kernel.Get<ProgressListener>();
            var ran = new List<string>();
            var scheduler = kernel.Get<ITaskScheduler>();
            scheduler.AddTask(new Task(() => ran.Add("first"), "First", "first.png"));
            scheduler.AddTask(new Task(() => ran.Add("second"), "Second", "second.png"));

            scheduler.Execute();
            // Releasing the listener runs its OnDeactivation hook, which takes it off the broker.
            // The third task still runs, but the listener receives none of that run's events.
            kernel.Release(listener);
            scheduler.AddTask(new Task(() => ran.Add("third"), "Third", "third.png"));
            scheduler.Execute();

            Assert.Equal(new[] { "first", "second", "third" }, ran);
            // For two tasks the test expects progress 0 before First, progress 0.5 before Second,
            // and a last change with empty text at 1, with start and remove around them.
            Assert.Equal(new[] { "start", "First 0", "Second 0.5", " 1", "remove" }, listener.Received);
        }

        public class ProgressListener
        {
            public List<string> Received { get; } = new List<string>();

            [EventSubscription("topic://AsynchronousProgress/StartAsynchronousProgressBarView", typeof(OnPublisher))]
            public void OnStart(object sender, EventArgs e) => this.Received.Add("start");

            [EventSubscription("topic://AsynchronousProgress/AsynchronousProgressBarViewChanged", typeof(OnUserInterface))]
            public void OnChanged(object sender, EventArgs<IExtendedProgressBarViewModel> e) => this.Received.Add(e.Value.Text + " " + e.Value.ProgressStatus);

            [EventSubscription("topic://AsynchronousProgress/RemoveAsynchronousProgressBarView", typeof(OnPublisher))]
            public void OnRemove(object sender, EventArgs e) => this.Received.Add("remove");
        }
    }
}

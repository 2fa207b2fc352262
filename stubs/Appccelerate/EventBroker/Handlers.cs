// Replacement for the Appccelerate library's event broker handler kinds, written from the callers in this repository.
namespace Appccelerate.EventBroker.Handlers
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Threading;

    /// <summary>How a subscription is delivered.</summary>
    internal interface IHandlerKind
    {
        /// <summary>Runs <paramref name="call"/>; <paramref name="registeredContext"/> is the context captured at Register.</summary>
        void Deliver(SynchronizationContext registeredContext, Action call);
    }

    /// <summary>Calls the subscriber inline on the publisher's thread.</summary>
    public sealed class OnPublisher : IHandlerKind
    {
        void IHandlerKind.Deliver(SynchronizationContext registeredContext, Action call)
        {
            call();
        }
    }

    /// <summary>
    /// Calls the subscriber synchronously via <see cref="SynchronizationContext.Send"/> on the
    /// context current when the subscriber was registered; inline when there was none or it is
    /// already current.
    /// </summary>
    public sealed class OnUserInterface : IHandlerKind
    {
        void IHandlerKind.Deliver(SynchronizationContext registeredContext, Action call)
        {
            if (registeredContext == null || registeredContext == SynchronizationContext.Current)
            {
                call();
                return;
            }

            // Captured and rethrown here so the publisher sees the exception whatever the context does with it.
            ExceptionDispatchInfo error = null;
            registeredContext.Send(
                _ =>
                {
                    try
                    {
                        call();
                    }
                    catch (Exception exception)
                    {
                        error = ExceptionDispatchInfo.Capture(exception);
                    }
                },
                null);
            error?.Throw();
        }
    }
}

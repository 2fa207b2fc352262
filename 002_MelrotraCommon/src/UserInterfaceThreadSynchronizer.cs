namespace Melrotra.Common
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Threading;

    /// <summary>
    ///   Runs code through the synchronization context of the user interface thread and waits for
    ///   it; runs it in place when there is no context or the caller is already on it.
    /// </summary>
    public class UserInterfaceThreadSynchronizer : IUserInterfaceThreadSynchronizer
    {
        private readonly SynchronizationContext synchronizationContext;

        public UserInterfaceThreadSynchronizer(SynchronizationContext synchronizationContext)
        {
            this.synchronizationContext = synchronizationContext;
        }

        public void Execute(Action action)
        {
            this.Execute<object>(() =>
                {
                    action();
                    return null;
                });
        }

        public T Execute<T>(Func<T> function)
        {
            if (this.synchronizationContext == null || this.synchronizationContext == SynchronizationContext.Current)
            {
                return function();
            }

            T result = default(T);
            ExceptionDispatchInfo exception = null;
            this.synchronizationContext.Send(
                state =>
                {
                    try
                    {
                        result = function();
                    }
                    catch (Exception e)
                    {
                        exception = ExceptionDispatchInfo.Capture(e);
                    }
                },
                null);

            if (exception != null)
            {
                exception.Throw();
            }

            return result;
        }
    }
}

/*
 * Gives a synchronization context backed by one dedicated thread that runs queued callbacks in
 * order. Post only queues; Send queues and blocks until the callback has run, passing its
 * exception back to the caller.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Melrotra.Tests.Dialogs
{
    /// <summary>
    /// Runs what is posted to it one after another on a thread of its own, as a user interface
    /// thread does; Send waits for the callback.
    /// </summary>
    public sealed class SerialSynchronizationContext : SynchronizationContext, IDisposable
    {
        private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        public SerialSynchronizationContext()
        {
            // A background thread does not keep the process alive; it ends once Dispose completes
            // the queue and the remaining actions have run.
            new Thread(() =>
            {
                // Code running on this thread sees this context as current, so its own posts come
                // back to the same queue.
                SetSynchronizationContext(this);
                foreach (var action in this.queue.GetConsumingEnumerable())
                {
                    action();
                }
            }) { IsBackground = true }.Start();
        }

        public override void Post(SendOrPostCallback d, object state) => this.queue.Add(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            Exception failure = null;
            using (var done = new ManualResetEventSlim())
            {
                this.Post(s =>
                {
                    try
                    {
                        d(s);
                    }
                    catch (Exception exception)
                    {
                        // The exception is kept so it can be thrown on the calling thread, not on
                        // the queue's thread.
                        failure = exception;
                    }

                    // Set after the catch, so the waiting caller is released whether or not the
                    // callback threw.
                    done.Set();
                }, state);
                done.Wait();
            }

            if (failure != null)
            {
                throw failure;
            }
        }

        /// <summary>
        /// Copies are this instance, so every copy posts to the same thread.
        /// </summary>
        public override SynchronizationContext CreateCopy() => this;

        /// <summary>
        /// Adding stops; queued actions still run, and the thread is not waited for.
        /// </summary>
        public void Dispose() => this.queue.CompleteAdding();
    }
}

using System.ComponentModel;

namespace Melrotra.Common
{
    /// <summary>
    /// <typeparam name="IAsynchronousWorkerFactory"/>
    /// </summary>
    /// <remarks>
    /// Factory class for creating <a href="http://en.wikipedia.org/wiki/Asynchronous_method_invocation">Asynchronous Workers</a> of any kind.
    /// </remarks>
    public class AsynchronousWorkerFactory : IAsynchronousWorkerFactory
    {
        /// <summary>
        /// Creates an asynchronous worker.
        /// </summary>
        /// <param name="doWorkHandler">The do work handler.</param>
        /// <param name="progressChangedEventHandler">The progress changed event handler.</param>
        /// <param name="completedHandler">The completed handler.</param>
        /// <returns>An instance of <see cref="IAsyncWorker"/>.</returns>
        public IAsyncWorker CreateAsynchronousWorker(DoWorkEventHandler doWorkHandler, ProgressChangedEventHandler progressChangedEventHandler, RunWorkerCompletedEventHandler completedHandler)
        {
            // Each call creates a new worker, so workers never share handlers.
            return new AsyncWorker(doWorkHandler, progressChangedEventHandler, completedHandler);
        }

        /// <summary>
        /// Creates an asynchronous worker.
        /// </summary>
        /// <param name="doWorkHandler">The do work handler.</param>
        /// <param name="completedHandler">The completed handler.</param>
        /// <returns>An instance of <see cref="IAsyncWorker"/>.</returns>
        public IAsyncWorker CreateAsynchronousWorker(DoWorkEventHandler doWorkHandler, RunWorkerCompletedEventHandler completedHandler)
        {
            // No progress handler is attached here.
            return new AsyncWorker(doWorkHandler, completedHandler);
        }

		/// <summary>
		/// Creates an asynchronous worker.
		/// </summary>
		/// <param name="doWorkHandler">The do work handler.</param>
		/// <returns>An instance of <see cref="IAsyncWorker"/>.</returns>
		public IAsyncWorker CreateAsynchronousWorker(DoWorkEventHandler doWorkHandler)
        {
            // The null goes to the two-handler overload, so this worker has neither a progress nor
            // a completion handler.
            return this.CreateAsynchronousWorker(doWorkHandler, null);
        }
    }
}

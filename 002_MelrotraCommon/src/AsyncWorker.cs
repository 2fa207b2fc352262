/*
 * A BackgroundWorker that attaches the caller's handlers at construction, so callers only start it
 * through IAsyncWorker; the three-handler constructor chains to the two-handler one and then adds
 * the progress handler.
 */
namespace Melrotra.Common
{
    using System.ComponentModel;

    /// <summary>
    ///   A background worker wired to the given handlers; the handlers get this worker as sender.
    /// </summary>
    public class AsyncWorker : BackgroundWorker, IAsyncWorker
    {
        public AsyncWorker(DoWorkEventHandler doWorkHandler, ProgressChangedEventHandler progressChangedEventHandler, RunWorkerCompletedEventHandler completedHandler)
            : this(doWorkHandler, completedHandler)
        {
            // A null progress handler leaves ProgressChanged without a subscriber; the completion
            // handler below is optional in the same way.
            if (progressChangedEventHandler != null)
            {
                this.ProgressChanged += progressChangedEventHandler;
            }
        }

        public AsyncWorker(DoWorkEventHandler doWorkHandler, RunWorkerCompletedEventHandler completedHandler)
        {
            this.DoWork += doWorkHandler;

            if (completedHandler != null)
            {
                this.RunWorkerCompleted += completedHandler;
            }
        }
    }
}

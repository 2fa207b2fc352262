/*
 * Declares three overloads that create an IAsyncWorker from System.ComponentModel handler types:
 * work alone, work plus completion, or work, progress and completion together.
 */
using System.ComponentModel;

namespace Melrotra.Common
{
    public interface IAsynchronousWorkerFactory
    {
        IAsyncWorker CreateAsynchronousWorker(DoWorkEventHandler doWorkHandler, ProgressChangedEventHandler progressChangedEventHandler, RunWorkerCompletedEventHandler completedHandler);
        IAsyncWorker CreateAsynchronousWorker(DoWorkEventHandler doWorkHandler, RunWorkerCompletedEventHandler completedHandler);
        IAsyncWorker CreateAsynchronousWorker(DoWorkEventHandler doWorkHandler);
    }
}

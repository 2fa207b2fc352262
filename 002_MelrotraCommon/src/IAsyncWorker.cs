namespace Melrotra.Common
{
    /// <summary>
    ///   A worker that runs its work handler on a background thread.
    /// </summary>
    public interface IAsyncWorker
    {
        bool WorkerReportsProgress { get; set; }

        bool WorkerSupportsCancellation { get; set; }

        bool CancellationPending { get; }

        void RunWorkerAsync();

        void RunWorkerAsync(object argument);

        void ReportProgress(int percentProgress, object userState);

        void CancelAsync();
    }
}

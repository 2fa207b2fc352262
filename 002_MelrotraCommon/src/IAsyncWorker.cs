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

        /// <summary>
        ///   Tells whether the work handler is still running; it cannot be started again before.
        /// </summary>
        bool IsBusy { get; }

        void RunWorkerAsync();

        void RunWorkerAsync(object argument);

        void ReportProgress(int percentProgress, object userState);

        void CancelAsync();
    }
}

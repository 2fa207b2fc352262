namespace Melrotra.Common
{
    /// <summary>
    ///   Runs the added tasks in order and reports their progress.
    /// </summary>
    public interface ITaskScheduler
    {
        void AddTask(Task task);

        void Execute();
    }
}

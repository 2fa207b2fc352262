namespace Melrotra.Common
{
    using System;
    using System.Collections.Generic;
    using Appccelerate.EventBroker;
    using Appccelerate.Events;

    /// <summary>
    ///   Runs its tasks in the order they were added and publishes the progress on the
    ///   asynchronous progress topics.
    /// </summary>
    public class TaskScheduler : ITaskScheduler
    {
        private readonly IList<Task> tasks = new List<Task>();

        [EventPublication("topic://AsynchronousProgress/AsynchronousProgressBarViewChanged")]
        public event EventHandler<EventArgs<IExtendedProgressBarViewModel>> AsynchronousProgressBarViewChanged;

        [EventPublication("topic://AsynchronousProgress/StartAsynchronousProgressBarView")]
        public event EventHandler StartAsynchronousProgressBarView;

        [EventPublication("topic://AsynchronousProgress/RemoveAsynchronousProgressBarView")]
        public event EventHandler RemoveAsynchronousProgressBarView;

        public void AddTask(Task task)
        {
            this.tasks.Add(task);
        }

        /// <summary>
        /// Reports each task before it runs as the share of tasks done, and 1 when all are done.
        /// The tasks are removed, also when one throws.
        /// </summary>
        public void Execute()
        {
            float progressStatus = 0;
            this.Raise(this.StartAsynchronousProgressBarView, EventArgs.Empty);

            try
            {
                foreach (var task in this.tasks)
                {
                    this.OnProgressChanged(new ExtendedProgressBarViewModel(task.Text, task.ImageSource, progressStatus / this.tasks.Count));
                    task.Action();
                    progressStatus++;
                }

                this.OnProgressChanged(new ExtendedProgressBarViewModel(string.Empty, string.Empty, 1));
            }
            finally
            {
                this.tasks.Clear();
                this.Raise(this.RemoveAsynchronousProgressBarView, EventArgs.Empty);
            }
        }

        private void OnProgressChanged(IExtendedProgressBarViewModel progress)
        {
            var handler = this.AsynchronousProgressBarViewChanged;
            if (handler != null)
            {
                handler(this, new EventArgs<IExtendedProgressBarViewModel>(progress));
            }
        }

        private void Raise(EventHandler handler, EventArgs e)
        {
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}

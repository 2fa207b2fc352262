using System.ComponentModel;
using Melrotra.PatternBase;

namespace Melrotra.Common
{
	/// <summary>
	/// <typeparam name="ICommand"/>
	/// </summary>
	public abstract class AsynchronousCommand : ICommand
	{
	    private readonly IAsyncWorker worker;

		/// <summary>
		/// Initializes a new instance of the <see cref="AsynchronousCommand"/> class.
		/// </summary>
		protected AsynchronousCommand(IAsynchronousWorkerFactory asynchronousWorkerFactory)
		{
			// These handlers are only invoked once Execute runs, so derived constructors finish
			// before DoWork or DoCompleted is called.
			this.worker = asynchronousWorkerFactory.CreateAsynchronousWorker(DoWorkHandler, CompletedHandler);
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public void Execute()
		{
			// Returns at once; DoWork runs on the worker and completion is reported through
			// CompletedHandler.
			this.worker.RunWorkerAsync();
		}

		/// <summary>
		/// Performs the action.
		/// </summary>
		protected abstract void DoWork();

		/// <summary>
		/// Performs the action if done successful.
		/// </summary>
		protected virtual void DoCompleted()
		{
		}

		/// <summary>
		/// Performs the action if done with an exception.
		/// </summary>
		/// <param name="e">the error that occourd while working asynchronously.</param>
		protected virtual void DoCompletedWithException(System.Exception e)
		{
			// DoCompleted runs before the rethrow. An override that does not call the base skips
			// both.
			this.DoCompleted();
			throw e;
		}

		private void CompletedHandler(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				this.DoCompletedWithException(e.Error);
				return;
			}

			this.DoCompleted();
		}

		private void DoWorkHandler(object sender, DoWorkEventArgs e)
		{
			this.DoWork();
		}
	}
}

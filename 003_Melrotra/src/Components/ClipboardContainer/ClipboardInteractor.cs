/*
 * Exposes copy, cut and paste as Can/do pairs, each passing straight to an injected command with
 * no added check or state. Callers should ask the matching Can method first: the copy and disabled
 * commands in this code throw from Execute when they cannot run.
 */
namespace Melrotra.Components.ClipboardContainer
{
	public class ClipboardInteractor : IClipboardInteractor
	{
		private readonly ICopyCommand copyCommand;
		private readonly ICutCommand cutCommand;
		private readonly IPasteCommand pasteCommand;

		public ClipboardInteractor(ICopyCommand copyCommand,
			ICutCommand cutCommand,
			IPasteCommand pasteCommand)
		{
			this.copyCommand = copyCommand;
			this.cutCommand = cutCommand;
			this.pasteCommand = pasteCommand;
		}

		public bool CanCopy()
		{
			return copyCommand.CanExecute();
		}

		public void Copy()
		{
			copyCommand.Execute();
		}

		public bool CanCut()
		{
			return cutCommand.CanExecute();
		}

		public void Cut()
		{
			cutCommand.Execute();
		}

		public bool CanPaste()
		{
			return pasteCommand.CanExecute();
		}

		public void Paste()
		{
			pasteCommand.Execute();
		}
	}
}

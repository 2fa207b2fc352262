/*
 * Copy command that is always disabled: CanExecute returns false and Execute throws
 * InvalidOperationException.
 */
using System;
using Melrotra.Components.ClipboardContainer;
using Melrotra.PatternBase;

namespace Melrotra.Components.Base
{
	public class DisabledCopyCommand : ICopyCommand
	{
		public void Execute()
		{
			throw new InvalidOperationException();
		}

		public bool CanExecute()
		{
			return false;
		}
	}
}

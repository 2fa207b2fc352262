/*
 * Event arguments carrying the document an event refers to, fixed when they are constructed.
 */
using System;

namespace Melrotra.Solution.Word.EventArguments
{
	public class FacadeDocumentEventArgs : EventArgs
	{
		private readonly IDocument document;

		public FacadeDocumentEventArgs(IDocument document)
		{
			this.document = document;
		}

		public IDocument Document
		{
			get { return this.document; }
		}
	}
}

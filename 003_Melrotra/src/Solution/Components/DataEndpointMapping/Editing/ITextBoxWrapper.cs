/*
 * A text box seen only through its text, caret index and focus call, so commands can edit it.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public interface ITextBoxWrapper
	{
		string Text { get; set; }
		int CaretIndex { get; set; }

		void Focus();
	}
}

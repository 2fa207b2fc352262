/*
 * View for inserting a rich text content control; ShowDialog returns a nullable bool.
 */
namespace Melrotra.Solution.Components.WordMasterTemplate.InsertRichTextContentControl
{
	public interface IInsertRichTextContentControlView
    {
        bool? ShowDialog();
    }
}

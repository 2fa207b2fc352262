/*
 * A content item filter that also names the field it targets.
 */
namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
	public interface IFieldContentItemFilter : IContentItemFilter
	{
		string FieldName { get; set; }
	}
}

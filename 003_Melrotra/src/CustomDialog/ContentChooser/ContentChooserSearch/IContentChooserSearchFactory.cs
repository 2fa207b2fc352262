/*
 * Creates previewable search result view models and the content item filters: general, by named
 * field, or for files.
 */
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
    public interface IContentChooserSearchFactory
    {
        IPreviewableContentChooserSearchResultItemViewModel CreatePreviewableContentChooserSearchResultItemViewModel();
        IContentItemFilter CreateContentItemFilter();
        IContentItemFilter CreateFieldContentItemFilter(string fieldName);
        IContentItemFilter CreateFileContentItemFilter();
    }
}

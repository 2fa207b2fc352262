/*
 * Resolves search result item view models and content filters from the Ninject root. All of them
 * are bound transient, so each call yields a new instance. Only the field filter is configured
 * after resolution.
 */
using Ninject;
using Ninject.Syntax;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
    public class ContentChooserSearchFactory : IContentChooserSearchFactory
    {
        private readonly IResolutionRoot resolutionRoot;

        public ContentChooserSearchFactory(IResolutionRoot resolutionRoot)
        {
            this.resolutionRoot = resolutionRoot;
        }

        public IPreviewableContentChooserSearchResultItemViewModel CreatePreviewableContentChooserSearchResultItemViewModel()
        {
            return this.resolutionRoot.Get<IPreviewableContentChooserSearchResultItemViewModel>();
        }

        public IContentItemFilter CreateContentItemFilter()
        {
            return this.resolutionRoot.Get<IContentItemFilter>();
        }

        public IContentItemFilter CreateFieldContentItemFilter(string fieldName)
        {
            // The field filter is resolved through its own interface so FieldName can be set, then
            // returned as the general filter type. Its constructor cannot see the field name.
            var result = this.resolutionRoot.Get<IFieldContentItemFilter>();
            result.FieldName = fieldName;
            return result;
        }

        public IContentItemFilter CreateFileContentItemFilter()
        {
            return this.resolutionRoot.Get<IFileContentItemFilter>();
        }
    }
}

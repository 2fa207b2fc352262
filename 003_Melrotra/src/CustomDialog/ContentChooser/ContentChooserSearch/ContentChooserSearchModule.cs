/*
 * Registers the search bindings. The search presenter, view and view model are in call scope, so
 * within one root resolution they share single instances and see the same state. Result items, the
 * factory, the three filter types, the matcher, the parser and the comparer are transient, new on
 * every request.
 */
using Ninject.Extensions.NamedScope;
using Ninject.Modules;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
    public class ContentChooserSearchModule : NinjectModule
    {
        public override void Load()
        {
            this.Bind<IContentChooserSearchPresenter>().To<ContentChooserSearchPresenter>().InCallScope();
            this.Bind<IContentChooserSearchView>().To<ContentChooserSearchView>().InCallScope();
            this.Bind<IContentChooserSearchViewModel>().To<ContentChooserSearchViewModel>().InCallScope();
            // Transient, so every search result gets its own item view model.
            this.Bind<IPreviewableContentChooserSearchResultItemViewModel>().To<PreviewableContentChooserSearchResultItemViewModel>().InTransientScope();
            this.Bind<IContentChooserSearchFactory>().To<ContentChooserSearchFactory>().InTransientScope();
            this.Bind<IContentItemFilter>().To<ContentItemFilter>().InTransientScope();
            this.Bind<IFieldContentItemFilter>().To<FieldContentItemFilter>().InTransientScope();
            this.Bind<IFileContentItemFilter>().To<FileContentItemFilter>().InTransientScope();
            this.Bind<IPropertiesMatcher>().To<PropertiesMatcher>().InTransientScope();
            this.Bind<ISearchStringParser>().To<SearchStringParser>().InTransientScope();
            this.Bind<IContentChooserItemViewModelComparer>().To<ContentChooserItemViewModelComparer>().InTransientScope();
        }
    }
}

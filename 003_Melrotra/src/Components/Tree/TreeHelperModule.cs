using Ninject.Modules;

namespace Melrotra.Components.Tree
{
    /// <summary>
    /// Binds the helpers that change, restore and remember the component trees.
    /// </summary>
    public class TreeHelperModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IElementAdder>().To<ElementAdder>().InTransientScope();
            Bind<IViewModelRestorer>().To<ViewModelRestorer>().InTransientScope();
            Bind<ITreeNavigatedViewModelSettingsPresenter>().To<TreeNavigatedViewModelSettingsPresenter>().InTransientScope();
        }
    }
}

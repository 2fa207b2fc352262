/*
 * Registers the select search dialog types with Ninject, all in transient scope, so each
 * resolution creates a new instance.
 */
using Ninject.Modules;

namespace Melrotra.CustomDialog.SelectSearch
{
  /// <summary>
  /// Ninject module for resolving search dialog.
  /// </summary>
  public class SearchDialogModule : NinjectModule
  {
    /// <summary>
    /// Loads the module.
    /// </summary>
    public override void Load()
    {
      // Only the string closed form of the dialog is bound.
      this.Bind<ISelectSearchDialog<string>>().To<SelectSearchDialog<string>>().InTransientScope();
      this.Bind<ISelectSearchDialogView>().To<SelectSearchDialogView>().InTransientScope();
      // The open generic binding lets the view model resolve for any TResult.
      this.Bind(typeof(ISelectSearchDialogViewModel<>)).To(typeof(SelectSearchDialogViewModel<>)).InTransientScope();
      this.Bind<ISelectSearchDialogFactory>().To<SelectSearchDialogFactory>().InTransientScope();
    }
  }
}

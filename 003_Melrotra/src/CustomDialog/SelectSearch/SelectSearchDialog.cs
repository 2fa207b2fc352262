using System.Collections.Generic;

namespace Melrotra.CustomDialog.SelectSearch
{
  /// <summary>
  /// Select search dialog.
  /// </summary>
  /// <typeparam name="TResult">The type of the return value.</typeparam>
  public class SelectSearchDialog<TResult> : ISelectSearchDialog<TResult>
  {
    private readonly ISelectSearchDialogView view;

    private readonly ISelectSearchDialogViewModel<TResult> viewModel;

    /// <summary>
    /// Initializes a new instance of the SelectSearchDialog class.
    /// </summary>
    /// <param name="view">
    /// The view.
    /// </param>
    /// <param name="viewModel">
    /// The view model.
    /// </param>
    public SelectSearchDialog(ISelectSearchDialogView view, ISelectSearchDialogViewModel<TResult> viewModel)
    {
      this.view = view;
      this.viewModel = viewModel;
    }

    /// <summary>
    /// Sets the search items.
    /// </summary>
    /// <param name="items">
    /// The items.
    /// </param>
    public void SetItems(IList<TResult> items)
    {
      this.viewModel.ItemsList = items;
    }

    /// <summary>
    /// Shows the search dialog.
    /// </summary>
    /// <returns>The return value.</returns>
    public TResult Show()
    {
      // The view model is attached only when shown, so SetItems may be called before or after
      // creating the view.
      this.view.SetViewModel(this.viewModel);
      var dialogResult = this.view.ShowDialog();

      // A null result, as from closing the window, counts the same as cancel.
      if (dialogResult.HasValue && dialogResult.Value)
      {
        return this.viewModel.ReturnValue;
      }

      // On cancel the caller gets null for reference types and zero or false for value types,
      // which cannot be told apart from a chosen default item.
      return default(TResult);
    }
  }
}

using System.Collections.Generic;

namespace Melrotra.CustomDialog.SelectSearch
{
  /// <summary>
  /// Select search dialog view model.
  /// </summary>
  /// <typeparam name="TResult">The type of the return value.</typeparam>
  public class SelectSearchDialogViewModel<TResult> : DialogViewModel<TResult>, ISelectSearchDialogViewModel<TResult>
  {
    /// <summary>
    /// Gets or sets the items list.
    /// </summary>
    /// <value>The string items list.</value>
    public IList<TResult> ItemsList { get; set; }
  }
}

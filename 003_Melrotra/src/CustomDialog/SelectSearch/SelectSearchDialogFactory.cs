using Ninject;
using Ninject.Syntax;

namespace Melrotra.CustomDialog.SelectSearch
{
  /// <summary>
  /// Creates search dialogs.
  /// </summary>
  public class SelectSearchDialogFactory : ISelectSearchDialogFactory
  {
    private readonly IResolutionRoot resolutionRoot;

    /// <summary>
    /// Initializes a new instance of the SelectSearchDialogFactory class.
    /// </summary>
    /// <param name="resolutionRoot">
    /// THe resolution root.
    /// </param>
    public SelectSearchDialogFactory(IResolutionRoot resolutionRoot)
    {
      this.resolutionRoot = resolutionRoot;
    }

    /// <summary>
    /// Creates a search dialog.
    /// </summary>
    /// <typeparam name="TResult">
    /// The type of the return value.
    /// </typeparam>
    /// <returns>
    /// A search dialog.
    /// </returns>
    public ISelectSearchDialog<TResult> CreateSelectSearchDialog<TResult>()
    {
      return this.resolutionRoot.Get<ISelectSearchDialog<TResult>>();
    }
  }
}

using Melrotra.PatternBase;

namespace Melrotra.CustomDialog
{
  /// <summary>
  /// Handles the logic of the dialog.
  /// </summary>
  public class SimpleDialogPresenter : ISimpleDialogPresenter
  {
    private readonly ISimpleDialogView simpleDialogView;

    private readonly ISimpleDialogViewModel simpleDialogViewModel;

    private IDialogControlPresenter childControlPresenter;

    /// <summary>
    /// Initializes a new instance of the SimpleDialogPresenter class.
    /// </summary>
    /// <param name="simpleDialogView">
    /// The view of the dialog.
    /// </param>
    /// <param name="simpleDialogViewModel">
    /// The dialog view model.
    /// </param>
    public SimpleDialogPresenter(ISimpleDialogView simpleDialogView, ISimpleDialogViewModel simpleDialogViewModel)
    {
      this.simpleDialogView = simpleDialogView;
      this.simpleDialogViewModel = simpleDialogViewModel;
    }

    /// <summary>
    /// Initializes the presenter giving him the child controls presenter.
    /// </summary>
    /// <param name="childControlPresenter">
    /// The child control presenter.
    /// </param>
    public void Initialize(IDialogControlPresenter childControlPresenter)
    {
      this.childControlPresenter = childControlPresenter;
      this.simpleDialogViewModel.ChildControl = this.childControlPresenter.ViewAsUserControl;
    }

    /// <summary>
    /// Show the dialog.
    /// </summary>
    public void Show()
    {
      // The child is prepared before ShowAsDialog, because that call blocks until the window
      // hides.
      this.childControlPresenter.Show();
      this.simpleDialogView.ShowAsDialog();
    }

    /// <summary>
    /// Saves all connected data.
    /// </summary>
    public void Save()
    {
      // Save runs only after OK, and the flag is reset so a second Save call, or one after a later
      // cancel, writes nothing.
      if (this.simpleDialogView.HasOkBeenClicked)
      {
        this.childControlPresenter.Save();
        this.simpleDialogView.HasOkBeenClicked = false;
      }
    }
  }
}

namespace Melrotra.CustomDialog.PasswordInput
{
  /// <summary>
  /// Asks for a password in the simple dialog; the password is kept only when the user pressed
  /// OK.
  /// </summary>
  public class PasswordInput : IPasswordInput
  {
    private readonly IPasswordInputPresenter passwordInputPresenter;
    private readonly ISimpleDialogPresenter simpleDialogPresenter;
    private readonly ISimpleDialogView simpleDialogView;
    private readonly ISimpleDialogViewModel simpleDialogViewModel;

    /// <summary>
    /// The dialog view and view model are the ones of the dialog presenter, since they are shared
    /// within one resolution.
    /// </summary>
    public PasswordInput(IPasswordInputPresenter passwordInputPresenter, ISimpleDialogPresenter simpleDialogPresenter, ISimpleDialogView simpleDialogView, ISimpleDialogViewModel simpleDialogViewModel)
    {
      this.passwordInputPresenter = passwordInputPresenter;
      this.simpleDialogPresenter = simpleDialogPresenter;
      this.simpleDialogView = simpleDialogView;
      this.simpleDialogViewModel = simpleDialogViewModel;
    }

    public string Password { get; private set; }

    public bool UserPressedOk { get; private set; }

    /// <summary>
    /// Blocks until the dialog is closed.
    /// </summary>
    public void AskUserForPassword(string title, string message)
    {
      this.passwordInputPresenter.Initialize(message);
      this.simpleDialogPresenter.Initialize(this.passwordInputPresenter);
      this.simpleDialogViewModel.Title = title;
      this.simpleDialogPresenter.Show();

      // Read before Save, which resets the flag.
      this.UserPressedOk = this.simpleDialogView.HasOkBeenClicked;
      this.simpleDialogPresenter.Save();
      this.Password = this.UserPressedOk ? this.passwordInputPresenter.Password : null;
    }
  }
}

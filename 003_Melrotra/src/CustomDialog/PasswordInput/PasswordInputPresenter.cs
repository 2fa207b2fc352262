/*
 * Initialize stores the message, Show pushes it into the view model and clears both passwords, and
 * Save copies the typed text out, so the calls must come in that order for each showing.
 */
using System.Windows.Controls;

namespace Melrotra.CustomDialog.PasswordInput
{
  /// <summary>
  /// Shows the message over an empty password box; Password holds what was typed once Save has
  /// run, and null before.
  /// </summary>
  public class PasswordInputPresenter : IPasswordInputPresenter
  {
    private readonly IPasswordInputView passwordInputView;
    private readonly IPasswordInputViewModel passwordInputViewModel;
    private string message;

    public PasswordInputPresenter(IPasswordInputView passwordInputView, IPasswordInputViewModel passwordInputViewModel)
    {
      this.passwordInputView = passwordInputView;
      this.passwordInputViewModel = passwordInputViewModel;
    }

    public string Password { get; private set; }

    public UserControl ViewAsUserControl
    {
      get { return this.passwordInputView.AsUserControl; }
    }

    public void Initialize(string message)
    {
      this.message = message;
    }

    public void Show()
    {
      // Reset on every showing, so a password from an earlier showing never outlives it.
      this.Password = null;
      this.passwordInputViewModel.Message = this.message;
      this.passwordInputViewModel.Password = string.Empty;
    }

    public void Save()
    {
      // Copies even after Cancel; PasswordInput keeps it only when OK was pressed.
      this.Password = this.passwordInputViewModel.Password;
    }
  }
}

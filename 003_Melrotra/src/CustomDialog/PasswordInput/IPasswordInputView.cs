namespace Melrotra.CustomDialog.PasswordInput
{
  using Melrotra.PatternBase;

  /// <summary>
  /// View of the password dialog.
  /// </summary>
  public interface IPasswordInputView : IView
  {
  }
}

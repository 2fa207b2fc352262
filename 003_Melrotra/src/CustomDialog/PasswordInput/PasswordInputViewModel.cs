/*
 * Holds the password and message text of a password input, and raises PropertyChanged after each
 * assignment.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog.PasswordInput
{
  public class PasswordInputViewModel : NotifyPropertyChangedImplementation, IPasswordInputViewModel
  {
    /// <summary>
    /// The event args are built once per type from the property expression and reused on every set.
    /// </summary>
    private static readonly PropertyChangedEventArgs PasswordChanged = CreatePropertyChangedEventArgs<PasswordInputViewModel>(x => x.Password);

    /// <summary>
    /// MesssageChanged is the cached args that the Message setter raises.
    /// </summary>
    private static readonly PropertyChangedEventArgs MesssageChanged = CreatePropertyChangedEventArgs<PasswordInputViewModel>(x => x.Message);

    private string password;

    private string message;

    /// <summary>
    /// Gets or sets the password.
    /// </summary>
    public string Password
    {
      get
      {
        return this.password;
      }

      set
      {
        this.password = value;
        // The setter raises the event on every assignment, even when the new value equals the old
        // one.
        this.OnPropertyChanged(PasswordChanged);
      }
    }

    /// <summary>
    /// Gets or sets the message.
    /// </summary>
    public string Message
    {
      get
      {
        return this.message;
      }

      set
      {
        this.message = value;
        this.OnPropertyChanged(MesssageChanged);
      }
    }
  }
}

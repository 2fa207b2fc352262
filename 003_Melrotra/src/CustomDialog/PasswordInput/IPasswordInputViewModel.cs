/*
 * Holds the editable password text and the message shown in the password dialog.
 */
namespace Melrotra.CustomDialog.PasswordInput
{
	public interface IPasswordInputViewModel
	{
		string Password { get; set; }

		string Message { get; set; }
	}
}

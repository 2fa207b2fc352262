/*
 * Asks the user for a password with a title and message, and exposes the entered password and
 * whether OK was pressed.
 */
namespace Melrotra.CustomDialog.PasswordInput
{
	public interface IPasswordInput
	{
		string Password { get; }

		bool UserPressedOk { get; }

		void AskUserForPassword(string title, string message);
	}
}

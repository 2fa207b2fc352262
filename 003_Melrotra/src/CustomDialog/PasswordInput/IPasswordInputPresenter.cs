/*
 * Password dialog presenter, initialized with a message, that exposes the entered password.
 */
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog.PasswordInput
{
	public interface IPasswordInputPresenter : IDialogControlPresenter
	{
		string Password { get; }

		void Initialize(string message);
	}
}

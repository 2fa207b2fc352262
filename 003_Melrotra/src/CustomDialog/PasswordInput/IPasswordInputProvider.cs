/*
 * Creates password input instances that callers use to prompt for a password.
 */
namespace Melrotra.CustomDialog.PasswordInput
{
	public interface IPasswordInputProvider
	{
		IPasswordInput CreatePasswordInput();
	}
}

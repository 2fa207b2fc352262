using Melrotra.PatternBase;

namespace Melrotra.CustomDialog.PasswordInput
{
	/// <summary>
	/// Presenter of the password dialog, which shows the message passed to Initialize.
	/// </summary>
	public interface IPasswordInputPresenter : IPresenter
	{
		string Password { get; }

		void Initialize(string message);
	}
}

/*
 * Loads the smart content settings; the implementation supplies source and target.
 */
namespace Melrotra.PowerPointSmartContent.SmartContentSettings
{
	public interface ISmartContentSettingsLoader
	{
		void Load();
	}
}

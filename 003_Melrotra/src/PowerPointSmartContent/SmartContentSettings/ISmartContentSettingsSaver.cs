/*
 * Saves the smart content settings; the implementation knows where they go.
 */
namespace Melrotra.PowerPointSmartContent.SmartContentSettings
{
	public interface ISmartContentSettingsSaver
	{
		void Save();
	}
}

/*
 * Saves the smart object settings; the implementation knows where they go.
 */
namespace Melrotra.SmartObject.SmartObjectSettings
{
	public interface ISmartObjectSettingsSaver
	{
		void Save();
	}
}

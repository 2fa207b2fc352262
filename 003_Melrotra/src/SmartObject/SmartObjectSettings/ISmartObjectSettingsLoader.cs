/*
 * Loads settings either on its own or from a given XML config document into a given settings
 * instance.
 */
using System.Xml.Linq;

namespace Melrotra.SmartObject.SmartObjectSettings
{
	public interface ISmartObjectSettingsLoader
	{
		void Load();
		void Load(XDocument configFile, ISmartObjectSettings smartObjectSettingsInstance);
	}
}

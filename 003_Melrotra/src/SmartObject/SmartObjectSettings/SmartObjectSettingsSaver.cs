/*
 * Writes the label translation into the SmartObjectSettings section of the in-memory configuration
 * document. It does not write to disk; the smart-object saver does that afterwards.
 */
using System.Xml.Linq;

using Melrotra.Localization.Extensions;
using Melrotra.Solution;

namespace Melrotra.SmartObject.SmartObjectSettings
{
    public class SmartObjectSettingsSaver : ISmartObjectSettingsSaver
    {
        private readonly IModifiableConfigFile configFile;
        private readonly ISmartObjectSettings smartObjectSettings;

        public SmartObjectSettingsSaver(IModifiableConfigFile configFile, ISmartObjectSettings smartObjectSettings)
        {
            this.configFile = configFile;
            this.smartObjectSettings = smartObjectSettings;
        }

        public void Save()
        {
            var smartObjectSettingsElement = this.configFile.ConfigFile.Root.GetChildElementCreateIfNotExisting(SmartObjectFile.SmartObjectSettingsElementName);
            var translationsElement = smartObjectSettingsElement.Element(SmartObjectSettings.TranslationsElementName);

            // The translations element is created when absent and emptied when present, and
            // RemoveAll also drops its attributes. As a result, repeated saves leave exactly one
            // label entry instead of piling up copies.
            if(translationsElement == null)
            {
                translationsElement = new XElement(SmartObjectSettings.TranslationsElementName);
                smartObjectSettingsElement.Add(translationsElement);
            }
            else
            {
                translationsElement.RemoveAll();
            }

            translationsElement.Add(this.smartObjectSettings.Label.ToXmlElement());
        }
    }
}

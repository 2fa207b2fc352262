/*
 * Fills the label translation of a smart-object settings instance from a configuration document;
 * the parameterless overload uses the injected shared configuration file and the settings
 * singleton.
 */
using System.Linq;
using System.Xml.Linq;

using Melrotra.Localization.Extensions;
using Melrotra.Solution;

namespace Melrotra.SmartObject.SmartObjectSettings
{
    public class SmartObjectSettingsLoader : ISmartObjectSettingsLoader
    {
        private readonly IModifiableConfigFile configFile;
        private readonly ISmartObjectSettings smartObjectSettings;

        public SmartObjectSettingsLoader(IModifiableConfigFile configFile, ISmartObjectSettings smartObjectSettings)
        {
            this.configFile = configFile;
            this.smartObjectSettings = smartObjectSettings;
        }

        public void Load()
        {
            // Both injected objects are shared singletons, so the label loaded here is the same
            // one the saver later writes.
            this.Load(this.configFile.ConfigFile, this.smartObjectSettings);
        }

        /// <summary>
        /// Walks from the root to SmartObjectSettings, then to the translations element, then to
        /// the TranslationSet whose Id attribute matches Label.Id. If any level is missing, the
        /// label keeps its current values.
        /// </summary>
        public void Load(XDocument configFileDocument, ISmartObjectSettings smartObjectSettingsInstance)
        {
            var smartObjectSettingsElement = configFileDocument.Root.Element(SmartObjectFile.SmartObjectSettingsElementName);

            if(smartObjectSettingsElement != null)
            {
                var translationsElement = smartObjectSettingsElement.Element(SmartObjectSettings.TranslationsElementName);

                if(translationsElement != null)
                {
                    // When several sets share the same Id, only the first one in document order is
                    // used.
                    var smartobjectlabelTranslationSetElement = translationsElement.Elements("TranslationSet").Where(element => element.Attribute("Id").Value == smartObjectSettingsInstance.Label.Id).FirstOrDefault();
                    if(smartobjectlabelTranslationSetElement != null)
                    {
                        smartObjectSettingsInstance.Label.FromXmlElement(smartobjectlabelTranslationSetElement);
                    }
                }
            }
        }
    }
}

/*
 * Keeps the insert-content position in a singleton settings object that a loader and a saver
 * share. The loader reads SmartContentSettings/InsertPosition from the configuration file. If that
 * element is missing, it maps the Insertion element's Position attribute in the properties file to
 * a position. The saver writes the enum name into the configuration file and creates the elements
 * when they are absent, so the next load finds them there.
 */
using System;
using System.Xml.Linq;
using System.Xml.XPath;
using Melrotra.Common;
using Ninject.Modules;

namespace Melrotra.PowerPointSmartContent.SmartContentSettings
{
    public class SmartContentSettings : ISmartContentSettings
    {
        public InsertContentPosition InsertContentPosition { get; set; }
    }

    public class SmartContentSettingsLoader : ISmartContentSettingsLoader
    {
        private readonly IPowerPointSmartContentFile powerPointSmartContentFile;
        private readonly ISmartContentSettings smartContentSettings;

        public SmartContentSettingsLoader(IPowerPointSmartContentFile powerPointSmartContentFile, ISmartContentSettings smartContentSettings)
        {
            this.powerPointSmartContentFile = powerPointSmartContentFile;
            this.smartContentSettings = smartContentSettings;
        }

        public void Load()
        {
            var insertPositionElement =
                powerPointSmartContentFile.ConfigFile.XPathSelectElement(string.Format("{0}/{1}/{2}",
                                                                               powerPointSmartContentFile.
                                                                                   ConfigurationFileRootElementName,
                                                                               PowerPointSmartContentFile.SmartContentSettingsElementName,
                                                                               PowerPointSmartContentFile.InsertPositionElementName));
            // Once an InsertPosition element exists, the properties file is not consulted, even if
            // the element's text cannot be parsed.
            if (insertPositionElement != null)
            {
                var positionString = insertPositionElement.Value;
                InsertContentPosition position;
                // Enum.TryParse accepts a name such as "Cursor", which is exactly what the saver
                // writes, and it also accepts a numeric string. Text that is neither, such as
                // "Middle", becomes Start.
                smartContentSettings.InsertContentPosition = Enum.TryParse(positionString, out position)
                                                                 ? position
                                                                 : InsertContentPosition.Start;
            }
            else
            {
                smartContentSettings.InsertContentPosition = GetPositionFromPropertiesFile();
            }
        }

        private InsertContentPosition GetPositionFromPropertiesFile()
        {
            InsertContentPosition position;
            // Maps codes from the properties file: "1" becomes End, "3" becomes Cursor, and any
            // other value, such as "2" or a blank, becomes Start.
            switch (powerPointSmartContentFile.PropertiesFile.XPathSelectElement("ContentProps/Insertion").GetAttributeValueAsString("Position"))
            {
                case "1":
                    position = InsertContentPosition.End;
                    break;

                case "3":
                    position = InsertContentPosition.Cursor;
                    break;

                default:
                    position = InsertContentPosition.Start;
                    break;
            }
            return position;
        }
    }

    public class SmartContentSettingsModule : NinjectModule
    {
        public override void Load()
        {
            // A singleton, so the loader, the saver and any other consumer share one settings
            // object between loading and saving.
            Kernel.Bind<ISmartContentSettings>().To<SmartContentSettings>().InSingletonScope();
            Kernel.Bind<ISmartContentSettingsLoader>().To<SmartContentSettingsLoader>().InTransientScope();
            Kernel.Bind<ISmartContentSettingsSaver>().To<SmartContentSettingsSaver>().InTransientScope();
        }
    }

    public class SmartContentSettingsSaver : ISmartContentSettingsSaver
    {
        private readonly IPowerPointSmartContentFile powerPointSmartContentFile;
        private readonly ISmartContentSettings smartContentSettings;

        public SmartContentSettingsSaver(IPowerPointSmartContentFile powerPointSmartContentFile, ISmartContentSettings smartContentSettings)
        {
            this.powerPointSmartContentFile = powerPointSmartContentFile;
            this.smartContentSettings = smartContentSettings;
        }

        public void Save()
        {
            var insertPositionElement = GetInsertPositionElement();
            // Stores the enum name, for example "End", which the loader's Enum.TryParse reads back
            // to the same value.
            insertPositionElement.Value = smartContentSettings.InsertContentPosition.ToString();
        }

        /// <summary>
        /// Creates SmartContentSettings and InsertPosition under the config root if they are
        /// missing, so saving works on a configuration file that has never held these settings.
        /// </summary>
        private XElement GetInsertPositionElement()
        {
            var smartContentConfigurationElement = powerPointSmartContentFile.ConfigFile.Root.GetChildElementCreateIfNotExisting(PowerPointSmartContentFile.SmartContentSettingsElementName);
            var insertPositionElement = smartContentConfigurationElement.GetChildElementCreateIfNotExisting(PowerPointSmartContentFile.InsertPositionElementName);
            return insertPositionElement;
        }
    }
}

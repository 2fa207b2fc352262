/*
 * Describes the smart-object document kind to the shared content-items base: its own archive
 * extension, the extension of its content items, its XML root element names, and which theme
 * definitions apply, with theme selectors hidden.
 */
using Melrotra.Common;
using Melrotra.Solution;

namespace Melrotra.SmartObject
{
    public class SmartObjectFile : ContentItemsHolder, ISmartObjectFile
    {
        public const string SmartObjectFileExtension = ".oso";

        public const string SmartObjectSettingsElementName = "SmartObjectSettings";

        public SmartObjectFile(IFileSystemHandler fileSystemHandler)
            : base(fileSystemHandler)
        {
        }

        #region ContentItemsFileBase Members

        /// <summary>
        /// Content items inside the .oso package are .pptx files, which differ from the package
        /// extension declared above.
        /// </summary>
        public override string ContentItemsFileExtension => ".pptx";

        #endregion

        public override bool ShowThemeSelectors => false;

        public override string ConfigurationFileRootElementName => "SmartObjectConfiguration";

        public override string PropertiesFileRootElementName => "ContentProps";

        /// <summary>
        /// Always true, so this file never reports itself as unchanged.
        /// </summary>
        public override bool HasChanges => true;

        public override string[] GetSlideThemeDefinition()
        {
            return new string[1]
            {
                "SmartObjectThemesDefinition"
            };
        }

        public override string[] GetObjectThemeDefinition()
        {
            return new string[0];
        }

        public override string GetDefaultThemeDefinition()
        {
            return "SmartObjectThemesDefinition";
        }
    }
}

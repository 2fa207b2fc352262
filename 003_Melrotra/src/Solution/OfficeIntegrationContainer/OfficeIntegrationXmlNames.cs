/*
 * Holds, as constants, the element and attribute names of the office integration XML. These are
 * PascalCase names such as Tab, Group and Button, separate from the lowercase customUI names the
 * Office 2007 translator writes.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public class OfficeIntegrationXmlNames
    {
        public const string IdTag = "Id";
        public const string IdNameTag = "IdName";
        public const string LabelTag = "Label";
        public const string VisibleTag = "Visible";
        public const string EnabledTag = "Enabled";
        public const string OfficeIntegrationTag = "OfficeIntegration";
        public const string OfficeProductTag = "OfficeProduct";
        /// <summary>
        /// This is the name of an attribute on the office product element, not an element name,
        /// even though it sits among the tag constants.
        /// </summary>
        public const string OfficeProductAttributeName = "Name";
        public const string TabsTag = "Tabs";
        public const string TabTag = "Tab";
        public const string GroupTag = "Group";
        public const string OfficeGroupTag = "OfficeGroup";
        public const string OfficeControlTag = "OfficeControl";
        public const string ButtonTag = "Button";
        public const string InsertBeforeMsoTag = "InsertBeforeMso";
        public const string ImageMsoTag = "ImageMso";
        public const string ImageTag = "Image";
        /// <summary>
        /// FaceId, ToolTip and Style have names here but no matching attribute in the Office 2007
        /// translator.
        /// </summary>
        public const string FaceIdTag = "FaceId";
        public const string ScreentipTag = "Screentip";
        public const string ToolTipTag = "ToolTip";
        public const string SizeTag = "Size";
        public const string StyleTag = "Style";
        public const string MenuTag = "Menu";
        public const string DynamicMenuTag = "DynamicMenu";
        public const string GalleryTag = "Gallery";
        public const string CommandArgumentTag = "CommandArgument";
        public const string CommandNameTag = "CommandName";
        public const string IdMsoTag = "IdMso";
        /// <summary>
        /// These two item-size names have no Tag suffix but belong to the same name set as the
        /// constants above.
        /// </summary>
        public const string ItemHeight = "ItemHeight";
        public const string ItemWidth = "ItemWidth";
    }
}

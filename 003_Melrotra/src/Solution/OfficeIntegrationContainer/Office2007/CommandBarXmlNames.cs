namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    /// <summary>
    /// hold the names for commandbars
    /// </summary>
    public class CommandBarXmlNames
    {
        /// <summary>
        /// hold the Id tag
        /// </summary>
        public const string IdTag = "UID";
        /// <summary>
        /// hold the Id name tag
        /// </summary>
        public const string IdNameTag = "IDName";
        /// <summary>
        /// hold the Name tag
        /// </summary>
        public const string NameTag = "Name";
        /// <summary>
        /// hold the Command tag
        /// </summary>
        public const string CommandTag = "Command";
        /// <summary>
        /// hold the insert before Mso tag
        /// </summary>
        public const string InsertBeforeMsoTag = "InsertBeforeMso";
        /// <summary>
        /// hold the enabled tag
        /// </summary>
        public const string EnabledTag = "Enabled";
        /// <summary>
        /// hold the imageMso tag
        /// </summary>
        public const string ImageMsoTag = "imageMso";
        /// <summary>
        /// hold the caption tag
        /// </summary>
        public const string CaptionTag = "Caption";
        /// <summary>
        /// hold the size tag
        /// </summary>
        public const string SizeTag = "size";
        /// <summary>
        /// hold the tooltip tag
        /// </summary>
        public const string ToolTipTextTag = "TooltipText";
        /// <summary>
        /// hold the image tag
        /// </summary>
        public const string ImageTag = "image";
        /// <summary>
        /// hold the visible tag
        /// </summary>
        public const string VisibleTag = "Visible";
    }
}

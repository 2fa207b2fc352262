namespace Melrotra.Solution.PowerPoint.Controller
{
    /// <summary>
    /// Describes a factory for PowerPoint controller objects.
    /// </summary>
    public interface IPowerPointControllerFactory
    {
        /// <summary>
        /// Holder for a master template file.
        /// </summary>
        IContentItemsHolder CreateContentItemsHolderPowerPointMasterTemplateFile();
        /// <summary>
        /// Holder for a smart content file.
        /// </summary>
        IContentItemsHolder CreateContentItemsHolderPowerPointSmartContentFile();
        /// <summary>
        /// Holder for a Smart Object file.
        /// </summary>
        IContentItemsHolder CreateContentItemsHolderSmartObjectFile();
    }
}

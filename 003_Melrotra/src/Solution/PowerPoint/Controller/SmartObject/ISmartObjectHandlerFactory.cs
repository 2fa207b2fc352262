using Melrotra.SmartObject.SmartObjectSettings;

namespace Melrotra.Solution.PowerPoint.Controller.SmartObject
{
    /// <summary>
    /// Describes a factory that creates specific SmartObject components.
    /// </summary>
    public interface ISmartObjectHandlerFactory
    {
        /// <summary>
        /// Empty gallery entry.
        /// </summary>
        ISmartObjectGalleryEntry CreateSmartObjectGalleryEntry();
        /// <summary>
        /// Empty settings object.
        /// </summary>
        ISmartObjectSettings CreateSmartObjectSettings();
    }
}

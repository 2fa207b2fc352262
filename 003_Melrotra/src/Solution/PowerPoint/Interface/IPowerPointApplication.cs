using Melrotra.Office.Interface;

namespace Melrotra.Solution.PowerPoint.Interface
{
    /// <summary>
    /// Describes an application object representing an PowerPoint application.
    /// </summary>
    public interface IPowerPointApplication : IApplication
    {
        /// <summary>
        /// The underlying COM application.
        /// </summary>
        object ApplicationObject { get; }

        /// <summary>
        /// Creates a file at the path in the given format.
        /// </summary>
        IOfficeFile CreatePresentation(string filePath, SaveFormat saveFormat);
    }
}

/*
 * Holds the file extensions, each with its leading dot, for the 97-2003 and current presentation
 * formats.
 */
namespace Melrotra.Solution.PowerPoint.Interface
{
    public static class PowerPointConstants
    {
        public const string PowerPointPresentation97To2003FileExtension = ".ppt";
        public const string PowerPointPresentationFileExtension = ".pptx";
    }
}

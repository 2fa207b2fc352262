/*
 * Creates file properties readers in two variants: one for smart content and one default.
 */
namespace Melrotra.Solution.ContentReader
{
    public interface IContentReaderFactory
    {
        IFilePropertiesReader CreateSmartContentFilePropertiesReader();
        IFilePropertiesReader CreateDefaultFilePropertiesReader();
    }
}

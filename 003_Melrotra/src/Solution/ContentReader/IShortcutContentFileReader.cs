/*
 * Adds an initializer to the content file reader that takes target extension, thumbnails subfolder
 * and language.
 */
namespace Melrotra.Solution.ContentReader
{
    public interface IShortcutContentFileReader : IContentFileReader
    {
        void Initialize(string targetFileExtension, string thumbnailsSubfolderName, string language);
    }
}

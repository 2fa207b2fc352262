/*
 * Extends the content file reader with an initializer that takes a default insert position string.
 */
namespace Melrotra.Solution.ContentReader
{
    public interface IBasicContentFileReader : IContentFileReader
    {
        void Initialize(string defaultInsertContentPosition);
    }
}

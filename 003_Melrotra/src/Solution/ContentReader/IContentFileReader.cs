using System.Collections.Generic;
using System.Drawing;

namespace Melrotra.Solution.ContentReader
{
    /// <summary>
    /// Describes a class which is able to read some information about a specified file
    /// </summary>
    public interface IContentFileReader
    {
        /// <summary>
        /// Maps an item path to the path of its actual content.
        /// </summary>
        string GetContentPath(string path);

        /// <summary>
        /// Insert position stored in the file itself.
        /// </summary>
        string GetInsertContentPositionFromFile(string path);

        /// <summary>
        /// The imageLongSideLenght value limits the longer side of each returned image.
        /// </summary>
        IEnumerable<Image> GetImages(string filePath, int imageLongSideLenght);

        /// <summary>
        /// Lets callers skip files this reader cannot handle.
        /// </summary>
        bool IsValidContentItem(string path);
    }
}

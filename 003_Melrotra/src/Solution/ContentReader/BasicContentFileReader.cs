/*
 * Fallback content reader that reads nothing from the file: the content path is the given path,
 * the insert position is the value passed to Initialize, the image list is always empty and every
 * path counts as a valid item.
 */
using System.Collections.Generic;
using System.Drawing;
using Melrotra.Solution.ContentReader;

namespace Melrotra.Solution.ContentReader
{
    public class BasicContentFileReader : IBasicContentFileReader
    {
        private string defaultInsertContentPosition;

        public void Initialize(string defaultInsertContentPosition)
        {
            this.defaultInsertContentPosition = defaultInsertContentPosition;
        }

        public string GetContentPath(string path)
        {
            return path;
        }

        public string GetInsertContentPositionFromFile(string path)
        {
            return defaultInsertContentPosition;
        }

        public IEnumerable<Image> GetImages(string filePath, int imageLongSideLenght)
        {
            return new List<Image>();
        }

        public bool IsValidContentItem(string path)
        {
            return true;
        }
    }
}

/*
 * Declares getting a System.Drawing Icon for a file or for a directory, in small or large size.
 */
using System.Drawing;

namespace Melrotra.Common.Images
{
    public interface IFileIconHandler
    {
        Icon GetIconFromFile(string path, bool getSmallIcon);
        Icon GetIconFromDirectory(string path, bool getSmallIcon);
    }
}

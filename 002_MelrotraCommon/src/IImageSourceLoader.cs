/*
 * Declares loading a WPF ImageSource from a resource path string.
 */
namespace Melrotra.Common
{
    public interface IImageSourceLoader
    {
        System.Windows.Media.ImageSource LoadResource(string path);
    }
}

/*
 * Declares showing an open-file dialog described by a descriptor, which returns a string.
 */
namespace Melrotra.Common
{
    public interface IFileDialogProvider
    {
        string ShowOpenFileDialog(FileDialogDescriptor fileDialogDescriptor);
    }
}

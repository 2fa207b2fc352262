/*
 * Declares showing a message box from a text and a caption, returning nothing.
 */
namespace Melrotra.Common
{
    public interface IMessageBoxProvider
    {
        void Show(string messageBoxText, string caption);
    }
}

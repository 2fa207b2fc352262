namespace Melrotra.Common
{
    using System.Windows;

    /// <summary>
    ///   Provides access to the MessageBox operations.
    /// </summary>
    public class MessageBoxProvider : IMessageBoxProvider
    {
        /// <summary>
        /// Shows the specified message box text.
        /// </summary>
        /// <param name="messageBoxText">The message box text.</param>
        /// <param name="caption">The caption.</param>
        public void Show(string messageBoxText, string caption)
        {
            // Blocks the calling thread until the user closes the box; the result of Show is
            // discarded.
            MessageBox.Show(messageBoxText, caption);
        }
    }
}

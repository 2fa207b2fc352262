namespace Melrotra.Common
{
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using Microsoft.Win32;

    /// <summary>
    ///   Provides access to File Dialog Operations.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "SaveFileDialog can also have side-effects.")]
    public class FileDialogProvider : IFileDialogProvider
    {
        /// <summary>
        ///   Shows the open file dialog.
        /// </summary>
        /// <param name="fileDialogDescriptor">The file dialog descriptor.</param>
        /// <returns>The selected file name; otherwise null.</returns>
        public string ShowOpenFileDialog(FileDialogDescriptor fileDialogDescriptor)
        {
            // Multiselect is off, so FileName holds at most one path.
            var dialog = new OpenFileDialog
                 {
                     FileName = fileDialogDescriptor.FileName,
                     DefaultExt = fileDialogDescriptor.DefaultExtension,
                     Multiselect = false,
                     Title = fileDialogDescriptor.Title,
                     Filter = fileDialogDescriptor.Filter
                 };

            var dialogResult = dialog.ShowDialog().Value;

            // A name is returned only when the user confirmed and the file exists on disk.
            // Cancelling or picking a missing file yields null.
            if (dialogResult && File.Exists(dialog.FileName))
            {
                return dialog.FileName;
            }

            return null;
        }
    }
}

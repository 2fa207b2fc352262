/*
 * Shows an open-file dialog starting at the current selection and writes the chosen path into the
 * view model shared with the view and the import command.
 */
using Melrotra.Common;
using Melrotra.PatternBase;

namespace Melrotra.Components.WordStylesImport
{
    /// <summary>
    /// Asks for the Word file whose styles are imported; cancelling keeps the file selected
    /// before.
    /// </summary>
    public class SelectWordStylesSourceFileCommand : IRibbonCommand
    {
        private readonly IFileDialogProvider fileDialogProvider;
        private readonly IImportWordStylesViewModel importWordStylesViewModel;

        public SelectWordStylesSourceFileCommand(IFileDialogProvider fileDialogProvider, IImportWordStylesViewModel importWordStylesViewModel)
        {
            this.fileDialogProvider = fileDialogProvider;
            this.importWordStylesViewModel = importWordStylesViewModel;
        }

        public void Execute()
        {
            // The filter accepts Word documents and templates, with and without macros; FileName
            // starts the dialog at the file chosen or typed before.
            var selectedFile = this.fileDialogProvider.ShowOpenFileDialog(new FileDialogDescriptor
            {
                FileName = this.importWordStylesViewModel.SelectedFile,
                Title = "Word styles",
                Filter = "Word (*.doc;*.dot;*.docx;*.dotx;*.docm;*.dotm)|*.doc;*.dot;*.docx;*.dotx;*.docm;*.dotm"
            });
            // Only a non-null result is stored, and the setter raises PropertyChanged only when
            // the path differs.
            if (selectedFile != null)
            {
                this.importWordStylesViewModel.SelectedFile = selectedFile;
            }
        }

        public bool CanExecute()
        {
            // Enabled at all times, since choosing a file needs no prior state.
            return true;
        }
    }
}

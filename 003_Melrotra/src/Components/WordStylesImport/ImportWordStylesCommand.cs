using System.IO;
using Melrotra.MasterTemplate;
using Melrotra.PatternBase;
using Melrotra.Solution.Word.Api;

namespace Melrotra.Components.WordStylesImport
{
    /// <summary>
    /// Imports the styles of the selected file into the open template, which keeps them when the
    /// package is saved.
    /// </summary>
    public class ImportWordStylesCommand : IRibbonCommand
    {
        private readonly IImportWordStylesViewModel importWordStylesViewModel;
        private readonly IWordStylesImporter wordStylesImporter;
        private readonly IMasterTemplateFile<IApiDocument> masterTemplateFile;

        public ImportWordStylesCommand(IImportWordStylesViewModel importWordStylesViewModel, IWordStylesImporter wordStylesImporter, IMasterTemplateFile<IApiDocument> masterTemplateFile)
        {
            this.importWordStylesViewModel = importWordStylesViewModel;
            this.wordStylesImporter = wordStylesImporter;
            this.masterTemplateFile = masterTemplateFile;
        }

        public void Execute()
        {
            this.wordStylesImporter.Import(this.importWordStylesViewModel.SelectedFile, this.masterTemplateFile.OfficeDocument.FullName);
        }

        /// <summary>
        /// Only a file that is there can be imported from.
        /// </summary>
        public bool CanExecute()
        {
            return File.Exists(this.importWordStylesViewModel.SelectedFile);
        }
    }
}

using Melrotra.PatternBase;

namespace Melrotra.Components.WordStylesImport
{
    /// <summary>
    /// The file whose styles are imported into the template, chosen with the select command or
    /// typed into the view.
    /// </summary>
    public class ImportWordStylesViewModel : NotifyPropertyChangedImplementation, IImportWordStylesViewModel
    {
        private string selectedFile;

        public string SelectedFile
        {
            get { return this.selectedFile; }
            set
            {
                if (this.selectedFile != value)
                {
                    this.selectedFile = value;
                    this.OnPropertyChanged(() => this.SelectedFile);
                }
            }
        }
    }
}

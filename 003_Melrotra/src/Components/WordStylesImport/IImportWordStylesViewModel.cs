namespace Melrotra.Components.WordStylesImport
{
    /// <summary>
    /// Holds the path of the file chosen for the style import.
    /// </summary>
    public interface IImportWordStylesViewModel
    {
        string SelectedFile { get; set; }
    }
}

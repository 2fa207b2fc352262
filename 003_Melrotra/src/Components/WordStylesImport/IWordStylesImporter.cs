namespace Melrotra.Components.WordStylesImport
{
    /// <summary>
    /// Imports Word styles from a source path into a destination path.
    /// </summary>
    public interface IWordStylesImporter
    {
        void Import(string sourcePath, string destinationPath);
    }
}

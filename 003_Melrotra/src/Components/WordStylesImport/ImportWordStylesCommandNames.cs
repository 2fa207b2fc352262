namespace Melrotra.Components.WordStylesImport
{
    /// <summary>
    /// Names of the style import and source-file selection commands, kept as constants so lookups
    /// by name stay consistent.
    /// </summary>
    public static class ImportWordStylesCommandNames
    {
        public const string Import = "ImportWordStylesCommand";
        public const string SelectSourceFile = "SelectWordStylesSourceFileCommand";
    }
}

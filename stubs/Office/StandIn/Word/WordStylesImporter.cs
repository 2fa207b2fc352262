// Plain stand-in for Word's organizer copying the styles of one file into another.
using System.IO;
using System.Linq;
using Melrotra.Components.WordStylesImport;
using Melrotra.Solution.Word.Api;

namespace OfficeStandIn.Word
{
    /// <summary>
    /// Copies every named style of the source into the destination, replacing the destination's
    /// styles of the same name. An open document takes them in memory, to be kept when it is
    /// saved; a file that is not open is read and written again.
    /// </summary>
    public class WordStylesImporter : IWordStylesImporter
    {
        private readonly WordApplication application;

        public WordStylesImporter(IWordApplication application)
        {
            this.application = (WordApplication)application;
        }

        public void Import(string sourcePath, string destinationPath)
        {
            var source = this.OpenOrRead(sourcePath);
            var destination = this.OpenOrRead(destinationPath);
            foreach (var style in source.Styles)
            {
                destination.Styles[style.Key] = style.Value;
            }

            if (!this.application.Documents.Contains(destination))
            {
                destination.Save();
            }
        }

        private Document OpenOrRead(string path)
        {
            var fullName = Path.GetFullPath(path);
            return this.application.Documents.FirstOrDefault(document => document.FullName == fullName) ?? DocumentFile.Read(this.application, fullName);
        }
    }
}

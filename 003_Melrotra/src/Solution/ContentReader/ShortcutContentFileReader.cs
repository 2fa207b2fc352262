/*
 * Content reader for shortcut files, built on SmartContentFileReader. The content path is the
 * shortcut's target path. An item is valid only when the shortcut has a target path whose value
 * carries the configured extension. All other reads come from the base class.
 */
using Melrotra.Common;
using Melrotra.Common.Compresssion;
using Melrotra.Solution.ContentReader;
using Melrotra.Solution.Shortcut;

namespace Melrotra.Solution.ContentReader
{
    public class ShortcutContentFileReader : SmartContentFileReader, IShortcutContentFileReader
    {
        private readonly IShortcutFactory shortcutFactory;
        private readonly IFileSystemHandler fileSystemHandler;
        private string targetFileExtension;


        public ShortcutContentFileReader(IZipFileExtractor zipFileExtractor, IShortcutFactory shortcutFactory, IFileSystemHandler fileSystemHandler)
            : base(zipFileExtractor)
        {
            this.shortcutFactory = shortcutFactory;
            this.fileSystemHandler = fileSystemHandler;
        }


        public void Initialize(string targetFileExtension, string thumbnailsSubfolderName, string language)
        {
            // Runs the base setup for the thumbnails folder and language, then stores the
            // extension that IsValidContentItem compares against.
            Initialize(thumbnailsSubfolderName, language);
            this.targetFileExtension = targetFileExtension;
        }

        public override string GetContentPath(string path)
        {
            var shortcut = shortcutFactory.CreateShortcutFile();
            shortcut.OpenFile(path);

            return shortcut.GetTargetPath();
        }

        public override bool IsValidContentItem(string filePath)
        {
            var shortcut = shortcutFactory.CreateShortcutFile();
            shortcut.OpenFile(filePath);
            string target = shortcut.GetTargetValue();

            // The extension comparison uses ==, so it is case-sensitive; each call opens a fresh
            // shortcut object.
            return shortcut.HasTargetPath() && target != null && fileSystemHandler.GetFileExtension(target) == targetFileExtension;
        }
    }
}

/*
 * Represents one file or folder entry with a caption, a path and a folder flag. It derives its
 * icon and containing directory from Path through injected handlers on first read and caches both.
 * Path and IsFolder therefore need to be set before either derived value is read, because later
 * changes do not refresh them.
 */
using System.Drawing;
using Melrotra.Common;
using Melrotra.Common.Images;
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog.ContentChooser
{
    public class ContentChooserItemViewModel : NotifyPropertyChangedImplementation, IContentChooserItemViewModel
    {
        private readonly IFileSystemHandler fileSystemHandler;
        private readonly IFileIconHandler fileIconHandler;
        private string containerPath;
        private Icon icon;

        public ContentChooserItemViewModel(IFileSystemHandler fileSystemHandler, IFileIconHandler fileIconHandler)
        {
            this.fileSystemHandler = fileSystemHandler;
            this.fileIconHandler = fileIconHandler;
        }

        public string Caption { get; set; }

        public Icon Icon
        {
            get
            {
                // A null result from the handler leaves the field null, so the load is tried again
                // on the next read.
                if (this.icon == null)
                {
                    this.LoadIcon();
                }

                return this.icon;
            }
        }

        public string Path { get; set; }

        public string ContainerPath
        {
            get
            {
                // Same caching as Icon: the assignment inside ?? stores the directory, and a null
                // result is looked up again next time.
                return this.containerPath ?? (this.containerPath = this.fileSystemHandler.GetDirectoryPathFromPath(this.Path));
            }
        }

        public bool IsFolder { get; set; }

        private void LoadIcon()
        {
            // The folder flag picks the directory lookup or the file lookup for the same path.
            this.icon = this.IsFolder ? this.fileIconHandler.GetIconFromDirectory(this.Path, true): this.fileIconHandler.GetIconFromFile(this.Path, true);
        }
    }
}

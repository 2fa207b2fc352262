using System.Drawing;

namespace Melrotra.CustomDialog.ContentChooser
{
    /// <summary>
    /// One chooser entry: caption, get-only icon, path and container path, and whether it is a
    /// folder.
    /// </summary>
    public interface IContentChooserItemViewModel
    {
        string Caption { get; set; }
        Icon Icon { get; }
        string Path { get; set; }
        string ContainerPath { get; }
        bool IsFolder { get; set; }
    }
}

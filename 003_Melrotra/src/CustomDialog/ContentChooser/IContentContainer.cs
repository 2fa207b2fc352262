using System.Collections.Generic;

namespace Melrotra.CustomDialog.ContentChooser
{
    /// <summary>
    /// Target slot of the chooser: insert position, caption, reversal flag and the list of items
    /// placed in it.
    /// </summary>
    public interface IContentContainer
    {
        string InsertPosition { get; set; }
        string Caption { get; set; }
        bool InsertReversed { get; set; }
        IList<IContentChooserItemViewModel> SelectedItems { get; }
    }
}

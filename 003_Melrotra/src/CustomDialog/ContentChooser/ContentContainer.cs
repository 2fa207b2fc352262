using System.Collections.Generic;

namespace Melrotra.CustomDialog.ContentChooser
{
    /// <summary>
    /// A place content is inserted at, with the items chosen for it, in their order.
    /// </summary>
    public class ContentContainer : IContentContainer
    {
        public ContentContainer()
        {
            this.SelectedItems = new List<IContentChooserItemViewModel>();
        }

        public string InsertPosition { get; set; }

        public string Caption { get; set; }

        public bool InsertReversed { get; set; }

        public IList<IContentChooserItemViewModel> SelectedItems { get; private set; }
    }
}

/*
 * Root of the source tree, holding one folder node per existing chooser root. It uses an
 * observable list so the bound view follows additions.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSource
{
    public class ContentChooserSourceViewModel : IContentChooserSourceViewModel
    {
        public ContentChooserSourceViewModel()
        {
            Children = new ObservableCollection<IContentChooserItemViewModel>();
        }

        public IList<IContentChooserItemViewModel> Children { get; private set; }
    }
}

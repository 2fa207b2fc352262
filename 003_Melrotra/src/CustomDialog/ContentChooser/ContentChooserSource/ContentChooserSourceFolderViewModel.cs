/*
 * A folder node in the source tree: the shared item view model plus a list of child items. The
 * list is an ObservableCollection, so a bound view sees the presenter clearing and adding
 * children.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Melrotra.Common;
using Melrotra.Common.Images;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSource
{
    public class ContentChooserSourceFolderViewModel : ContentChooserItemViewModel, IContentChooserSourceFolderViewModel
    {
        public ContentChooserSourceFolderViewModel(IFileSystemHandler fileSystemHandler, IFileIconHandler fileIconHandler) : base(fileSystemHandler, fileIconHandler)
        {
            Children = new ObservableCollection<IContentChooserItemViewModel>();
        }

        /// <summary>
        /// The private setter keeps the same collection instance for the object's life, so bindings
        /// to it stay valid.
        /// </summary>
        public IList<IContentChooserItemViewModel> Children { get; private set; }
    }
}

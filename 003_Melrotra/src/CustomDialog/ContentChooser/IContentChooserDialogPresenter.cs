using System;
using System.Collections.Generic;
using Appccelerate.Events;
using Melrotra.PatternBase;
using Melrotra.Solution.DataItemContainer;

namespace Melrotra.CustomDialog.ContentChooser
{
    /// <summary>
    /// Dialog presenter set up with chooser roots, content containers, preselected items and an
    /// item filter.
    /// </summary>
    public interface IContentChooserDialogPresenter : IDialogControlPresenter
    {
        /// <summary>
        /// Carries a bool each time the control's has-chosen-items state changes.
        /// </summary>
        event EventHandler<EventArgs<bool>> RaiseControlHasChosenItemsChanged;
        IEnumerable<IContentContainer> Result { get; }
        void Initialize(IEnumerable<IChooserRootDataItem> chooserRoots, IList<IContentContainer> contentContainers, IList<string> selectedItems, string itemsFilter);
    }
}

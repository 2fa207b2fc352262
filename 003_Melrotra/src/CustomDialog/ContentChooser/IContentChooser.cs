using System.Collections.Generic;
using Melrotra.Solution.DataItemContainer;

namespace Melrotra.CustomDialog.ContentChooser
{
    /// <summary>
    /// Entry point of the content chooser dialog: ShowContentChooser opens it, then UserPressedOk
    /// and Result report the outcome and the filled content containers.
    /// </summary>
    public interface IContentChooser
    {
        bool UserPressedOk { get; }
        IEnumerable<IContentContainer> Result { get; }
        void ShowContentChooser(string dialogId, IEnumerable<IChooserRootDataItem> chooserRoots, IList<IContentContainer> contentContainers, IList<string> selectedItems, string configurationFileName, string title, string acceptButtonCaption);
    }
}

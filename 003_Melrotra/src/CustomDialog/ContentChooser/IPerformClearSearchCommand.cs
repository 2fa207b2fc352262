using System;
using System.Windows.Input;

namespace Melrotra.CustomDialog.ContentChooser
{
    /// <summary>
    /// Clear-search command that also handles the search box's Enter and Cancel events.
    /// </summary>
    public interface IPerformClearSearchCommand : ICommand
    {
        void HandleSearchBoxEnterPressed(object sender, EventArgs e);
        void HandleSearchBoxCancelPressed(object sender, EventArgs e);
    }
}

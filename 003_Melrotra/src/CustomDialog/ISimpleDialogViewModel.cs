using System.Windows.Controls;

namespace Melrotra.CustomDialog
{
    /// <summary>
    /// Simple dialog state: the hosted child control and a title.
    /// </summary>
    public interface ISimpleDialogViewModel
    {
        UserControl ChildControl { get; set; }
        string Title { get; set; }
    }
}

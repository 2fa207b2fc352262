/*
 * WPF dialog bound to the plain-text view model. It closes itself on that view model's
 * CloseRequest, and it exposes the modal ShowDialog through its interface.
 */
using System.Windows;

namespace Melrotra.Components.WordMasterTemplate
{
    public partial class InsertPlainTextContentControlView : IInsertPlainTextContentControlView
    {
        public InsertPlainTextContentControlView(IInsertPlainTextContentControlViewModel insertContentControlViewModel)
        {
            InitializeComponent();
            DataContext = insertContentControlViewModel;
            // Without this handler, CloseRequest raised after the command finishes would leave the
            // window open.
            insertContentControlViewModel.CloseRequest += delegate { Close(); };
        }

        bool? IInsertPlainTextContentControlView.ShowDialog()
        {
            return ShowDialog();
        }
    }
}

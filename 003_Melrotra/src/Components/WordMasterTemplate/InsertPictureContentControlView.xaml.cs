/*
 * WPF dialog whose data context is the injected view model. The window closes itself when that
 * view model raises CloseRequest, and it exposes the modal ShowDialog through its interface.
 */
using System.Windows;

namespace Melrotra.Components.WordMasterTemplate
{
   public partial class InsertPictureContentControlView : IInsertPictureContentControlView
    {
       public InsertPictureContentControlView(IInsertPictureContentControlViewModel insertPictureContentControlViewModel)
        {
        	InitializeComponent();
            DataContext = insertPictureContentControlViewModel;
            // Closing depends on this subscription, so the view model, not the view, decides when
            // the dialog goes away.
            insertPictureContentControlViewModel.CloseRequest += delegate { Close(); };
        }

        bool? IInsertPictureContentControlView.ShowDialog()
        {
            return ShowDialog();
        }
    }
}

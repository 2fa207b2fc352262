using System;
using System.Windows;
using System.Windows.Controls;
using Ninject;
using System.ComponentModel;

namespace Melrotra.CustomDialog.StatusDialog
{
    /// <summary>
    /// Interaction logic for StatusDialogView.xaml
    /// </summary>
    public partial class StatusDialogView : Window, IStatusDialogView
    {
        public StatusDialogView()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Ninject calls this after construction, so DataContext stays unset until the view model
        /// is injected.
        /// </summary>
        [Inject]
        public void Initialize(IStatusDialogViewModel viewModel)
        {
            DataContext = viewModel;
        }

        #region IStatusDialogView
        /// <summary>
        /// Callers run their work beside the modal window, so the close is handed to the window's
        /// own thread.
        /// </summary>
        public void CloseDialog()
        {
            Dispatcher.Invoke(new Action(Close));
        }

        Nullable<bool> IStatusDialogView.ShowDialog() {
            return ShowDialog();
        }
        #endregion IStatusDialogView

        #region Event Handler
        private void Button_Click (object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Closing (object sender, CancelEventArgs e)
        {
            // Blocks every close, including the title bar, Alt+F4 and CloseDialog, while
            // CloseButton is disabled.
            e.Cancel = CloseButton.IsEnabled == false;
        }
        #endregion Event Handler        

    }
}

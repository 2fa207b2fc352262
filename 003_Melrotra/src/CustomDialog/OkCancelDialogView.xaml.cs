/*
 * Modal OK/Cancel window that places a child view inside its content host and, on either button,
 * stores the chosen result on its view model before closing.
 */
using System.Windows;
using Ninject;

namespace Melrotra.CustomDialog
{
	public partial class OkCancelDialogView : Window, IOkCancelDialogView
	{
		private IOkCancelDialogViewModel okCancelDialogViewModel;
		
		public OkCancelDialogView() { InitializeComponent(); }
		
		/// <summary>
		/// Ninject calls this after construction, and the click handlers use the stored view model,
		/// so a click before this runs would throw.
		/// </summary>
		[Inject]
		public void Initialize(IOkCancelDialogViewModel okCancelDialogViewModel)
		{
			DataContext = okCancelDialogViewModel;
			this.okCancelDialogViewModel = okCancelDialogViewModel;
		}
		
		public void InitializeChildView(IDialogChildView dialogChildView) { childControlHost.Content = dialogChildView; }
		
		public void ShowAsDialog() { ShowDialog(); }
		
		/// <summary>
		/// The result is set before Close, so callers can read it as soon as ShowDialog returns.
		/// </summary>
		private void HandleOkClick(object sender, RoutedEventArgs e) { okCancelDialogViewModel.DialogResult = true; Close(); }
		
		private void HandleCancelClick(object sender, RoutedEventArgs e) { okCancelDialogViewModel.DialogResult = false; Close(); }
	}
}

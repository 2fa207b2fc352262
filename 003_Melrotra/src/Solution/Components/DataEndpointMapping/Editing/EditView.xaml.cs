/*
 * Hosts a modal edit dialog. Initialize sets the view model as DataContext and passes its ribbon
 * view model on to the embedded ribbon view. Each focused text box becomes the target of the
 * ribbon's insert command, and the target is cleared when focus leaves, so inserted functions go
 * into whichever box has focus. OK closes the dialog with a true result.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public partial class EditView : Window, IEditView
	{
		public EditView()
		{
			InitializeComponent();
		}

		public static object SampleData
		{
			// Builds a filled view model whose TargetType is one of its three
			// AvailableTargetTypes.
			get { return new EditViewModel(new EditRibbonViewModel(new InsertFunctionInTextBoxCommand())) { AvailableTargetTypes = { "SampleTargetType 1", "SampleTargetType 2", "SampleTargetType 3" }, TargetName = "Sample target name", TargetType = "SampleTargetType 2", Source = "Sample source", Condition = "Sample condition" }; }
		}

		public void Initialize(IEditViewModel editViewModel)
		{
			this.DataContext = editViewModel;

			this.editRibbonView.Initialize(editViewModel.EditRibbonViewModel);
		}

		private void OnTextBoxGotFocus(object sender, RoutedEventArgs e)
		{
			var editViewModel = DataContext as IEditViewModel;
			var targetTextBox = sender as TextBox;

			if (editViewModel != null && targetTextBox != null)
			{
				editViewModel.EditRibbonViewModel.InsertFunctionInTextBoxCommand.SetTargetTextBox(new TextBoxWrapper(targetTextBox));
			}
		}

		private void OnTextBoxLostFocus(object sender, RoutedEventArgs e)
		{
			var editViewModel = DataContext as IEditViewModel;

			if (editViewModel != null)
			{
				editViewModel.EditRibbonViewModel.InsertFunctionInTextBoxCommand.ResetTargetTextBox();
			}
		}

		private void HandleOkButtonClick(object sender, RoutedEventArgs e)
		{
			// Setting DialogResult closes a window shown with ShowDialog and makes that call
			// return true.
			this.DialogResult = true;
		}
	}
}

/*
 * Hosts a modal edit dialog bound to an IEditWithTargetFieldViewModel. Initialize sets DataContext
 * and hands the ribbon view model to the embedded ribbon view, which must happen before the focus
 * handlers can do anything. When a text box gets focus, it is wrapped and set as the target of the
 * ribbon's insert command. When it loses focus, the target is cleared. OK closes the dialog with a
 * true result.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public partial class EditWithTargetFieldView : Window, IEditWithTargetFieldView
	{
		public EditWithTargetFieldView()
		{
			InitializeComponent();
		}

		public static EditViewModel SampleData
		{
			// Returns the concrete EditViewModel type rather than the interface used by
			// Initialize.
			get { return new EditViewModel(new EditRibbonViewModel(new InsertFunctionInTextBoxCommand())) { AvailableTargetTypes = { "SampleTargetType 1", "SampleTargetType 2", "SampleTargetType 3" }, TargetName = "Sample target name", TargetType = "SampleTargetType 2", Source = "Sample source", Condition = "Sample condition" }; }
		}

		public void Initialize(IEditWithTargetFieldViewModel editWithTargetFieldViewModel)
		{
			this.DataContext = editWithTargetFieldViewModel;

			editRibbonView.Initialize(editWithTargetFieldViewModel.EditRibbonViewModel);
		}

		public void OnTextBoxGotFocus(object sender, RoutedEventArgs e)
		{
			var editWithTargetFieldViewModel = this.DataContext as IEditWithTargetFieldViewModel;
			var targetTextBox = sender as TextBox;

			// Skipped when DataContext is not an IEditWithTargetFieldViewModel, for example before
			// Initialize runs, or when the sender is not a TextBox.
			if (editWithTargetFieldViewModel != null && targetTextBox != null)
			{
				editWithTargetFieldViewModel.EditRibbonViewModel.InsertFunctionInTextBoxCommand.SetTargetTextBox(new TextBoxWrapper(targetTextBox));
			}
		}

		private void OnTextBoxLostFocus(object sender, RoutedEventArgs e)
		{
			var editWithTargetFieldViewModel = this.DataContext as IEditWithTargetFieldViewModel;

			if (editWithTargetFieldViewModel != null)
			{
				editWithTargetFieldViewModel.EditRibbonViewModel.InsertFunctionInTextBoxCommand.ResetTargetTextBox();
			}
		}

		private void HandleOkButtonClick(object sender, RoutedEventArgs e)
		{
			// Closes a window shown with ShowDialog and makes that call return true.
			this.DialogResult = true;
		}
	}
}

/*
 * Modal WPF dialog for editing a mapping's source, condition and target type without a target
 * name. Initialize binds the view model and hands its ribbon view model to the embedded ribbon
 * view. The text box that has focus becomes the target of the insert-function command and is
 * released on lost focus, so inserted functions land in the field being edited. The OK button sets
 * DialogResult to true, which closes the dialog and makes ShowDialog return true.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
    public partial class EditWithoutTargetNameView : Window, IEditWithoutTargetNameView
    {
        public EditWithoutTargetNameView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Static sample instance with three target types and the second one chosen.
        /// </summary>
        public static object SampleData
        {
            get
            {
                return
                    new EditWithoutTargetNameViewModel(new EditRibbonViewModel(new InsertFunctionInTextBoxCommand()))
                    {
                        // The braces add items to the collection the constructor created, since
                        // the property has no setter.
                        AvailableTargetTypes = 
                        { 
                            "SampleTargetType 1", 
                            "SampleTargetType 2", 
                            "SampleTargetType 3"
                        },
                        TargetType = "SampleTargetType 2",
                        Source = "Sample source",
                        Condition = "Sample condition"
                    };
            }
        }

        /// <summary>
        /// Must run before a text box gets focus, because the focus handlers read the view model
        /// from DataContext and do nothing while it is unset.
        /// </summary>
        public void Initialize(IEditWithoutTargetNameViewModel editWithoutTargetNameViewModel)
        {
            DataContext = editWithoutTargetNameViewModel;
            editRibbonView.Initialize(editWithoutTargetNameViewModel.EditRibbonViewModel);
        }

        private void OnTextBoxGotFocus(object sender, RoutedEventArgs e)
        {
            var editWithoutTargetNameViewModel = DataContext as IEditWithoutTargetNameViewModel;
            var textBox = sender as TextBox;
            if (editWithoutTargetNameViewModel != null && textBox != null)
            {
                // The text box is passed wrapped in a TextBoxWrapper rather than as the control
                // itself.
                editWithoutTargetNameViewModel.EditRibbonViewModel.InsertFunctionInTextBoxCommand.SetTargetTextBox(new TextBoxWrapper(textBox));
            }
        }

        private void OnTextBoxLostFocus(object sender, RoutedEventArgs e)
        {
            var editWithoutTargetNameViewModel = DataContext as IEditWithoutTargetNameViewModel;
            if (editWithoutTargetNameViewModel != null)
            {
                editWithoutTargetNameViewModel.EditRibbonViewModel.InsertFunctionInTextBoxCommand.ResetTargetTextBox();
            }
        }

        private void HandleOkButtonClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        /// <summary>
        /// Explicit interface member that forwards to Window.ShowDialog, so interface callers get
        /// the nullable dialog result.
        /// </summary>
        bool? IEditWithoutTargetNameView.ShowDialog()
        {
            return ShowDialog();
        }
    }
}

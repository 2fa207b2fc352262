/*
 * WPF user control for the custom fields list; Ninject calls the Inject-marked Initialize after
 * construction and sets the view model as the data context.
 */
using System.Windows.Controls;
using Ninject;

namespace Melrotra.Components.CustomFields
{
    public partial class CustomFieldsView : UserControl, IComponentView
    {
        public CustomFieldsView()
        {
            InitializeComponent();
        }

        public UserControl AsUserControl
        {
            get { return this; }
        }

        [Inject]
        public void Initialize(ICustomFieldsViewModel viewModel)
        {
            DataContext = viewModel;
        }
    }
}

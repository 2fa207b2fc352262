using System.Windows.Controls;
using Melrotra.PatternBase;

namespace Melrotra.Components.OfficeIntegration.Office2007
{
    /// <summary>
    /// The fields of the selected element, bound to its view model, which the ribbon editor sets
    /// as the data context.
    /// </summary>
    public partial class Office2007DynamicMenuView : UserControl, IView
    {
        public Office2007DynamicMenuView()
        {
            InitializeComponent();
        }

        public UserControl AsUserControl
        {
            get { return this; }
        }
    }
}

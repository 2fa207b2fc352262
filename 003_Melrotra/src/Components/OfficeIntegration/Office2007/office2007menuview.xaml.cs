/*
 * Code-behind that loads this view's XAML markup and hands the view itself to IView callers as a
 * UserControl.
 */
using System.Windows.Controls;
using Melrotra.PatternBase;

namespace Melrotra.Components.OfficeIntegration.Office2007 {
    public partial class Office2007MenuView : IView {
        public Office2007MenuView() {
            InitializeComponent();
        }

        #region IView implementation
        public UserControl AsUserControl { get { return this; } }
        #endregion
    }
}

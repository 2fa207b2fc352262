/*
 * Loads this view's XAML markup and exposes the view itself through IView.
 */
using System.Windows.Controls;
using Melrotra.PatternBase;

namespace Melrotra.Components.OfficeIntegration.Office2007 {
    public partial class Office2007OfficeGroupView : IView {
        public Office2007OfficeGroupView() {
            InitializeComponent();
        }

        #region IView implementation
        /// <summary>
        /// Returning this needs the XAML half of this partial class to derive from UserControl.
        /// </summary>
        public UserControl AsUserControl { get { return this; } }
        #endregion
    }
}

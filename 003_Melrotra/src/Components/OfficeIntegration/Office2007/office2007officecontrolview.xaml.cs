/*
 * Code-behind whose only jobs are loading its XAML markup and exposing the view through IView.
 */
using System.Windows.Controls;
using Melrotra.PatternBase;

namespace Melrotra.Components.OfficeIntegration.Office2007 {
	public partial class Office2007OfficeControlView : IView {
		public Office2007OfficeControlView() {
			InitializeComponent();
		}

		#region IView implementation
		public UserControl AsUserControl { get { return this; } }
		#endregion
	}
}

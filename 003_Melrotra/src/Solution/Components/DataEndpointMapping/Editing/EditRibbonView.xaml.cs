/*
 * Binds the ribbon to its view model and, once the ribbon has loaded, collapses the first row of
 * its root grid to zero height.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public partial class EditRibbonView : UserControl, IEditRibbonView
	{
		public EditRibbonView()
		{
			InitializeComponent();
		}

		public void Initialize(IEditRibbonViewModel editRibbonViewModel)
		{
			this.DataContext = editRibbonViewModel;
		}

		private void OnRibbonLoaded(object sender, RoutedEventArgs e)
		{
			// If the sender's first visual child is not a Grid, the cast yields null and nothing
			// changes.
			var firstVisualChild = VisualTreeHelper.GetChild((DependencyObject)sender, 0) as Grid;

			if (firstVisualChild != null)
			{
				firstVisualChild.RowDefinitions[0].Height = new GridLength(0);
			}
		}
	}
}

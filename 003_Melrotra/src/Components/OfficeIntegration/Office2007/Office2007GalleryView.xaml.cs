/*
 * Code-behind for a WPF user control that implements IView, loading its layout from the paired
 * XAML and handing itself out as its UserControl.
 */
#region Using Directives

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Melrotra.PatternBase;

#endregion


namespace Melrotra.Components.OfficeIntegration.Office2007
{
	/// <summary>
	/// Interaction logic for Office2007GalleryView.xaml
	/// </summary>
	public partial class Office2007GalleryView
		: UserControl, IView
	{

		#region Constructors (1) 

		public Office2007GalleryView()
		{
			// Builds the content declared in the XAML before the control is used.
			InitializeComponent();
		}

		#endregion Constructors

		#region Properties (1) 

		public UserControl AsUserControl
		{
			get { return this; }
		}

		#endregion Properties 
	}
}

/*
 * WPF user control code-behind implementing IView; it builds its content from the paired XAML and
 * exposes itself through AsUserControl.
 */
#region Using Directives

using System.Windows.Controls;
using Melrotra.PatternBase;

#endregion


namespace Melrotra.Components.OfficeIntegration.Office2007
{
	/// <summary>
	/// Interaction logic for Office2007GroupView.xaml
	/// </summary>
	public partial class Office2007GroupView
		: UserControl, IView
	{

		#region Constructors (1) 

		public Office2007GroupView()
		{
			InitializeComponent();
		}

		#endregion Constructors 

		#region Properties (1) 

		public UserControl AsUserControl
		{
			// Returns this same instance, so callers get the control itself.
			get { return this; }
		}

		#endregion Properties 
	}
}

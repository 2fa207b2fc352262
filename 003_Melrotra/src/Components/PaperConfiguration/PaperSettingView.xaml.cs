/*
 * WPF code-behind for a user control that hands itself out as a UserControl through IView.
 */
namespace Melrotra.Components.PaperConfiguration
{
	using System.Windows.Controls;

	using Melrotra.PatternBase;

	public partial class PaperSettingView : UserControl, IView
	{
		public PaperSettingView()
		{
			InitializeComponent();
		}

		public UserControl AsUserControl
		{
			get
			{
				// The view is its own control, so no wrapper is created.
				return this;
			}
		}
	}
}

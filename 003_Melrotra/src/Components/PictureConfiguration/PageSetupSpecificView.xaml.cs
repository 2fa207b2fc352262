/*
 * Code-behind that builds a WPF control from its XAML markup and presents it as an IView.
 */
using System.Windows.Controls;
using Melrotra.PatternBase;

namespace Melrotra.Components.PictureConfiguration
{
  /// <summary>
  /// Interaction logic for PageSetupSpecificView.xaml
  /// </summary>
  public partial class PageSetupSpecificView : UserControl, IView
  {
    public PageSetupSpecificView()
    {
      InitializeComponent();
    }
    /// <summary>
    /// Returns this instance itself as the UserControl.
    /// </summary>
    public UserControl AsUserControl => this;
  }
}

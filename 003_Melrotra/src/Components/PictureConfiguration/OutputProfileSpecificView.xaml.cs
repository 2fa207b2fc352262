/*
 * Code-behind that loads a WPF control's XAML layout and exposes the control through IView.
 */
using System.Windows.Controls;
using Melrotra.PatternBase;

namespace Melrotra.Components.PictureConfiguration
{
  /// <summary>
  /// Interaction logic for OutputProfileSpecificView.xaml
  /// </summary>
  public partial class OutputProfileSpecificView : UserControl, IView
  {
    public OutputProfileSpecificView()
    {
      InitializeComponent();
    }
    /// <summary>
    /// IView callers receive this same instance, not a wrapper.
    /// </summary>
    public UserControl AsUserControl => this;
  }
}

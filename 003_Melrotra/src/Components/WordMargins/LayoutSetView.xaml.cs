/*
 * WPF user control that loads its XAML layout and returns itself through AsUserControl; nothing
 * here sets a DataContext.
 */
using System.Windows.Controls;
using Melrotra.PatternBase;

namespace Melrotra.Components.WordMargins
{
  /// <summary>
  /// Interaction logic for LayoutSetView.xaml
  /// </summary>
  public partial class LayoutSetView : UserControl, IView
  {
    public LayoutSetView()
    {
      InitializeComponent();
    }

    public UserControl AsUserControl
    {
      get { return this; }
    }
  }
}

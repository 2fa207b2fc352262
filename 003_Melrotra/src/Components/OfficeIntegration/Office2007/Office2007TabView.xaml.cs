/*
 * Code-behind for a XAML user control that builds its markup-defined content on construction and
 * satisfies IView by returning itself as its UserControl.
 */
namespace Melrotra.Components.OfficeIntegration.Office2007
{
  using System.Windows.Controls;
  using Melrotra.PatternBase;

  public partial class Office2007TabView : UserControl, IView
  {
    public Office2007TabView()
    {
      this.InitializeComponent();
    }

    public UserControl AsUserControl
    {
      get
      {
        return this;
      }
    }
  }
}

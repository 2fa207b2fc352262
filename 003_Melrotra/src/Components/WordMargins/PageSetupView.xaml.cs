/*
 * Code-behind for a WPF user control that implements IView by handing back itself as the control.
 */
using System.Windows;
using System.Windows.Controls;
using Melrotra.PatternBase;
using UserControl = System.Windows.Controls.UserControl;

namespace Melrotra.Components.WordMargins
{
  public partial class PageSetupView : UserControl, IView
  {
    public PageSetupView()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Returns this instance; no wrapper or copy is made.
    /// </summary>
    public UserControl AsUserControl
    {
      get
      {
        return this;
      }
    }
  }
}

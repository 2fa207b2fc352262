namespace Melrotra.Components.OfficeFileHolderBase
{
  using System.Windows.Controls;

  /// <summary>
  /// Shows the WindowHost of its data context, e.g. a content item that holds an office file.
  /// </summary>
  public partial class WindowHostView : UserControl, IWindowHostView
  {
    public WindowHostView()
    {
      this.InitializeComponent();
    }

    public UserControl AsUserControl
    {
      get { return this; }
    }
  }
}

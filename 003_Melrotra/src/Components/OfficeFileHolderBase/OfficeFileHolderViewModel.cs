namespace Melrotra.Components.OfficeFileHolderBase
{
  using Melrotra.PatternBase;

  /// <summary>
  /// Holds the window host whose office file a window host view shows.
  /// </summary>
  public class OfficeFileHolderViewModel : NotifyPropertyChangedImplementation, IOfficeFileHolderViewModel
  {
    private IWindowHost windowHost;

    public IWindowHost WindowHost
    {
      get
      {
        return this.windowHost;
      }

      set
      {
        this.windowHost = value;
        this.OnPropertyChanged(() => this.WindowHost);
      }
    }
  }
}

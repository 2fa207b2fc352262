namespace Melrotra.Components.OfficeIntegration.Office2007
{
  /// <summary>
  /// The copy command names the format after the copied view model's type, so each format is
  /// the name of the Office 2007 view model of that kind.
  /// </summary>
  public class Office2007ViewModelClipboardFormatProvider : IViewModelClipboardFormatProvider
  {
    public string DynamicMenuViewModelFormat
    {
      get { return typeof(Office2007DynamicMenuViewModel).Name; }
    }

    public string MenuViewModelFormat
    {
      get { return typeof(Office2007MenuViewModel).Name; }
    }

    public string ButtonViewModelFormat
    {
      get { return typeof(Office2007ButtonViewModel).Name; }
    }

    public string GalleryViewModelFormat
    {
      get { return typeof(Office2007GalleryViewModel).Name; }
    }

    public string GroupViewModelFormat
    {
      get { return typeof(Office2007GroupViewModel).Name; }
    }

    public string TabViewModelFormat
    {
      get { return typeof(Office2007TabViewModel).Name; }
    }

    public string OfficeGroupViewModelFormat
    {
      get { return typeof(Office2007OfficeGroupViewModel).Name; }
    }

    public string OfficeControlViewModelFormat
    {
      get { return typeof(Office2007OfficeControlViewModel).Name; }
    }
  }
}

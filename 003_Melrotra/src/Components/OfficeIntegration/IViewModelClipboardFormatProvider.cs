/*
 * Names one clipboard format string per kind of office integration view model, from buttons and
 * menus to tabs and office controls.
 */
namespace Melrotra.Components.OfficeIntegration
{
  public interface IViewModelClipboardFormatProvider
  {
    string DynamicMenuViewModelFormat { get; }
    string MenuViewModelFormat { get; }

    string ButtonViewModelFormat { get; }

    string GalleryViewModelFormat { get; }

    string GroupViewModelFormat { get; }

    string TabViewModelFormat { get; }

    string OfficeGroupViewModelFormat { get; }

    string OfficeControlViewModelFormat { get; }
  }
}

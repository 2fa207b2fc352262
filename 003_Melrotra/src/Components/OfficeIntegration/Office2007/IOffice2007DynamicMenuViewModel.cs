/*
 * Command node for a dynamic menu; its extra members match the button's: enabled, size, screentip
 * and both image strings.
 */
namespace Melrotra.Components.OfficeIntegration.Office2007
{
  public interface IOffice2007DynamicMenuViewModel : IOfficeIntegrationCommandViewModel
  {
    bool Enabled { get; set; }

    string Size { get; set; }

    string Screentip { get; set; }

    string ImageMso { get; set; }

    string Image { get; set; }
  }
}

/*
 * Command node for a button with enabled flag, size, screentip, ImageMso and Image strings.
 */
namespace Melrotra.Components.OfficeIntegration.Office2007
{
  public interface IOffice2007ButtonViewModel : IOfficeIntegrationCommandViewModel
  {
    bool Enabled { get; set; }

    string Size { get; set; }

    string Screentip { get; set; }

    string ImageMso { get; set; }

    string Image { get; set; }
  }
}

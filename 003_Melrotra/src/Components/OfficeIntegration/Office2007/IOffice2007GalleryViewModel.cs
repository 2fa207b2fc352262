/*
 * Command node for a gallery: enabled flag, size, ImageMso and Image strings, plus integer item
 * height and width.
 */
namespace Melrotra.Components.OfficeIntegration.Office2007
{
  public interface IOffice2007GalleryViewModel : IOfficeIntegrationCommandViewModel
  {
    bool Enabled { get; set; }

    string Size { get; set; }

    string ImageMso { get; set; }

    string Image { get; set; }

    int ItemHeight { get; set; }

    int ItemWidth { get; set; }
  }
}

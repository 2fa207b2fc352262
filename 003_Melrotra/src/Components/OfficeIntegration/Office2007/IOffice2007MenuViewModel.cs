/*
 * Menu node with the button-like members but no command name or argument, since it extends the
 * base node.
 */
namespace Melrotra.Components.OfficeIntegration.Office2007
{
  public interface IOffice2007MenuViewModel : IOfficeIntegrationViewModel
  {
    bool Enabled { get; set; }

    string Size { get; set; }

    string Screentip { get; set; }

    string ImageMso { get; set; }

    string Image { get; set; }
  }
}

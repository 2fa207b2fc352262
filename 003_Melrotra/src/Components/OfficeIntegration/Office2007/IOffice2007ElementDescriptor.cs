/*
 * Read-only set of values describing one element: id name, label, visibility, enabled state,
 * command, size and image data.
 */
namespace Melrotra.Components.OfficeIntegration.Office2007
{
  public interface IOffice2007ElementDescriptor
  {
    string IdName { get; }
    string Label { get; }
    bool Visible { get; }
    bool Enabled { get; }
    string CommandName { get; }
    string CommandArgument { get; }
    string Size { get; }
    string ImageMso { get; }
    string Image { get; }
    string Screentip { get; }
  }
}

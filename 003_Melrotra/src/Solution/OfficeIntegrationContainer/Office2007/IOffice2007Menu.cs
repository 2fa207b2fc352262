/*
 * A menu that holds child commands and carries the Office 2007 enabled state, size, built-in image
 * id, screentip and custom image.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    public interface IOffice2007Menu : IOfficeIntegrationMenu, IOfficeIntegrationCommandContainer, IOfficeIntegrationCommand
    {
        bool Enabled { get; set; }
        string Size { get; set; }
        string ImageMso { get; set; }
        string Screentip { get; set; }
        string Image { get; set; }
    }
}

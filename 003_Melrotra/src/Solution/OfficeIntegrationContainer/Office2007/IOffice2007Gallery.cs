/*
 * A gallery with the Office 2007 enabled state, size, built-in image id and custom image; unlike
 * the button and menus, it declares no screentip.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    public interface IOffice2007Gallery : IOfficeIntegrationGallery, IOfficeIntegrationCommandContainer, IOfficeIntegrationCommand, IOfficeIntegrationCommandDefinition
    {
        bool Enabled { get; set; }
        string Size { get; set; }
        string ImageMso { get; set; }
        string Image { get; set; }
    }
}

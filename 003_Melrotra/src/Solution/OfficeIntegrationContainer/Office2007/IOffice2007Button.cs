/*
 * A button with a command definition plus Office 2007 display settings: enabled state, size,
 * built-in image id, screentip and custom image.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    public interface IOffice2007Button : IOfficeIntegrationButton, IOfficeIntegrationCommand, IOfficeIntegrationCommandDefinition
    {
        bool Enabled { get; set; }
        string Size { get; set; }
        string ImageMso { get; set; }
        string Screentip { get; set; }
        string Image { get; set; }
    }
}

/*
 * A gallery is a command container with a command definition, plus settable integer item height
 * and width.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public interface IOfficeIntegrationGallery : IOfficeIntegrationCommandContainer, IOfficeIntegrationCommand, IOfficeIntegrationCommandDefinition
    {
        int ItemHeight { get; set; }
        int ItemWidth { get; set; }
    }
}

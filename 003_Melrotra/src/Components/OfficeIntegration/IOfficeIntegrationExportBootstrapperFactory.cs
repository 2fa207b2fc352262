/*
 * Creates a disposable export bootstrapper on each call.
 */
namespace Melrotra.Components.OfficeIntegration
{
  public interface IOfficeIntegrationExportBootstrapperFactory
  {
    IOfficeIntegrationExportBootstrapper CreateBootstrapper();
  }
}

using System.Collections.Generic;

using Ninject.Modules;

namespace Melrotra.Components.OfficeIntegration
{
  /// <summary>
  /// The export needs no modules beyond those the bootstrapper loads itself.
  /// </summary>
  public class DefaultOfficeIntegrationExportBootstrapperModuleProvider : IOfficeIntegrationExportBootstrapperModuleProvider
  {
    public IEnumerable<INinjectModule> AdditionalModules
    {
      get { return new INinjectModule[0]; }
    }
  }
}

/*
 * Exposes a sequence of additional Ninject modules for export bootstrapping.
 */
using System.Collections.Generic;

using Ninject.Modules;

namespace Melrotra.Components.OfficeIntegration
{
  public interface IOfficeIntegrationExportBootstrapperModuleProvider
  {
    IEnumerable<INinjectModule> AdditionalModules { get; }
  }
}

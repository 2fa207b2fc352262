/*
 * Disposable bootstrapper that loads a ribbon translator for the solution file at the given path.
 */
namespace Melrotra.Components.OfficeIntegration
{
  using System;

  using Ninject.Modules;

  using Melrotra.Solution.OfficeIntegrationContainer;

  public interface IOfficeIntegrationExportBootstrapper : IDisposable
  {
    IOfficeIntegrationTranslator LoadRibbonTranslator(string openedSolutionFilePath);
  }
}

namespace Melrotra.Components.OfficeIntegration
{
  using Melrotra.Solution;

  /// <summary>
  /// Exports one product's ribbon as the files the Office add-in reads.
  /// </summary>
  public interface IOfficeRibbonAndToolbarSaver : ISolutionContentSaver
  {
  }
}

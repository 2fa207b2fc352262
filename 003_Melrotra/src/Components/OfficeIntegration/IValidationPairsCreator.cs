/*
 * Builds validation pairs from a command and a view model into the list the caller passes in,
 * returning nothing.
 */
namespace Melrotra.Components.OfficeIntegration
{
  using System.Collections.Generic;

  using Melrotra.Solution.OfficeIntegrationContainer;

  public interface IValidationPairsCreator
  {
    void CreateValidationPairsFromDom(
      List<ValidationPair> validationPairs,
      IOfficeIntegrationCommand officeIntegrationCommand,
      IOfficeIntegrationViewModel officeIntegrationViewModel);
  }
}

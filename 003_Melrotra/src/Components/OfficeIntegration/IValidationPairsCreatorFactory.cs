/*
 * Returns the validation pairs creator suited to a given office integration command.
 */
namespace Melrotra.Components.OfficeIntegration
{
  using Melrotra.Solution.OfficeIntegrationContainer;

  public interface IValidationPairsCreatorFactory
  {
    IValidationPairsCreator GetValidationPairsCreator(IOfficeIntegrationCommand officeIntegrationCommand);
  }
}

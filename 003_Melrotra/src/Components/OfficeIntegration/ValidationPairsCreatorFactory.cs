namespace Melrotra.Components.OfficeIntegration
{
  using Melrotra.Solution.OfficeIntegrationContainer;

  /// <summary>
  /// Commands that hold other commands get a creator that also pairs their children; every
  /// other command gets one for its own label.
  /// </summary>
  public class ValidationPairsCreatorFactory : IValidationPairsCreatorFactory
  {
    public IValidationPairsCreator GetValidationPairsCreator(IOfficeIntegrationCommand officeIntegrationCommand)
    {
      if (officeIntegrationCommand is IOfficeIntegrationCommandContainer)
      {
        return new CommandContainerValidationPairsCreator(this);
      }

      return new CommandValidationPairsCreator();
    }
  }
}

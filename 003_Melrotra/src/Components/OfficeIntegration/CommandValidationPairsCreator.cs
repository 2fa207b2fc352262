namespace Melrotra.Components.OfficeIntegration
{
  using System.Collections.Generic;

  using Melrotra.Solution.OfficeIntegrationContainer;

  /// <summary>
  /// Pairs the label shown for a command with the rule that checks the command's label.
  /// </summary>
  public class CommandValidationPairsCreator : IValidationPairsCreator
  {
    public virtual void CreateValidationPairsFromDom(
      List<ValidationPair> validationPairs,
      IOfficeIntegrationCommand officeIntegrationCommand,
      IOfficeIntegrationViewModel officeIntegrationViewModel)
    {
      validationPairs.Add(new ValidationPair(officeIntegrationViewModel.ValidatedLabel, officeIntegrationCommand.LabelOnlyAllowsTranslateXmlDescriptor));
    }
  }
}

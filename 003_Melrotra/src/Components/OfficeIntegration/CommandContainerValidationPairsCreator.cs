/*
 * Walks a command container and its view-model node side by side, appending to one list that the
 * caller passes in and that every nested call shares. The base call adds the container's own pair,
 * and a creator chosen per child then handles each matched child.
 */
namespace Melrotra.Components.OfficeIntegration
{
  using System.Collections.Generic;
  using System.Linq;

  using Melrotra.Solution.OfficeIntegrationContainer;

  /// <summary>
  /// Pairs the container's own label, then each child command with the child node of the same
  /// id; a child without a node is left out.
  /// </summary>
  public class CommandContainerValidationPairsCreator : CommandValidationPairsCreator
  {
    private readonly IValidationPairsCreatorFactory validationPairsCreatorFactory;

    public CommandContainerValidationPairsCreator(IValidationPairsCreatorFactory validationPairsCreatorFactory)
    {
      this.validationPairsCreatorFactory = validationPairsCreatorFactory;
    }

    public override void CreateValidationPairsFromDom(
      List<ValidationPair> validationPairs,
      IOfficeIntegrationCommand officeIntegrationCommand,
      IOfficeIntegrationViewModel officeIntegrationViewModel)
    {
      base.CreateValidationPairsFromDom(validationPairs, officeIntegrationCommand, officeIntegrationViewModel);

      // The cast throws InvalidCastException for a command that is not a container, so the factory
      // must pick this creator only for containers.
      foreach (var command in ((IOfficeIntegrationCommandContainer)officeIntegrationCommand).Children)
      {
        // Children are matched by Id, not by position. If two children share an Id, the first one
        // wins.
        var childViewModel = officeIntegrationViewModel.Children.OfType<IOfficeIntegrationViewModel>().FirstOrDefault(child => child.Id == command.Id);
        if (childViewModel != null)
        {
          // The chosen creator may be another container creator, so nested containers are walked
          // depth-first.
          this.validationPairsCreatorFactory.GetValidationPairsCreator(command).CreateValidationPairsFromDom(validationPairs, command, childViewModel);
        }
      }
    }
  }
}

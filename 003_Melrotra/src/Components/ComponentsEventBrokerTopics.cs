/*
 * Holds the constant topic identifiers for validation-level changes and for showing a component.
 */
namespace Melrotra.Components
{
  public static class ComponentsEventBrokerTopics
  {
    public const string ComponentValidationLevelChanged = "topic://Components.ComponentValidationLevelChanged";
    public const string ShowComponent = "topic://Components.ShowComponent";
  }
}

/*
 * Creates the custom field view models a custom fields list can hold.
 */
namespace Melrotra.Components.CustomFields
{ 
  public interface ICustomFieldsComponentFactory
  {
    ICustomFieldViewModel CreateCustomFieldViewModel();
  }
}

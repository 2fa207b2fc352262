/*
 * Exposes its custom field view models as a child collection.
 */
namespace Melrotra.Components.CustomFields
{
  using System.Collections.Generic;

  public interface ICustomFieldsViewModel 
  {
    ICollection<ICustomFieldViewModel> Children { get; }
  }
}

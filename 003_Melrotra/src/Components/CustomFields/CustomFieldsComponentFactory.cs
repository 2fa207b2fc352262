/*
 * Creates a new CustomFieldViewModel, with empty Id and Label, on each call.
 */
namespace Melrotra.Components.CustomFields
{
    public class CustomFieldsComponentFactory : ICustomFieldsComponentFactory
    {
        public ICustomFieldViewModel CreateCustomFieldViewModel()
        {
            return new CustomFieldViewModel();
        }
    }
}

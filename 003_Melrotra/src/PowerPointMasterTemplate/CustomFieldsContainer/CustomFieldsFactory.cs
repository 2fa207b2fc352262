/*
 * Returns a new CustomField with empty strings on every call.
 */
namespace Melrotra.PowerPointMasterTemplate.CustomFieldsContainer
{
    public class CustomFieldsFactory : ICustomFieldsFactory
    {
        public ICustomField CreateCustomField()
        {
            return new CustomField();
        }
    }
}

/*
 * Creates a new custom field instance for the custom fields list.
 */
namespace Melrotra.PowerPointMasterTemplate.CustomFieldsContainer
{
	public interface ICustomFieldsFactory
	{
		ICustomField CreateCustomField();
	}
}

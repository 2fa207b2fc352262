/*
 * Saves the custom fields; since Save takes no arguments, the implementation knows where they go.
 */
namespace Melrotra.PowerPointMasterTemplate.CustomFieldsContainer
{
	public interface ICustomFieldsSaver
	{
		void Save();
	}
}

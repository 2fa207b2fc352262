/*
 * Loads the custom fields; since Load takes no arguments, the implementation supplies both source
 * and target.
 */
namespace Melrotra.PowerPointMasterTemplate.CustomFieldsContainer
{
	public interface ICustomFieldsLoader
	{
		void Load();
	}
}

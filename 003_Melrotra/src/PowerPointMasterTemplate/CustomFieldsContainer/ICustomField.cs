/*
 * One custom field, with an id, an id name, a label and a flag for showing it.
 */
namespace Melrotra.PowerPointMasterTemplate.CustomFieldsContainer
{
	public interface ICustomField
	{
		string Id { get; set; }
		string IdName { get; set; }
		string Label { get; set; }
		bool ShowCustomField { get; set; }
	}
}

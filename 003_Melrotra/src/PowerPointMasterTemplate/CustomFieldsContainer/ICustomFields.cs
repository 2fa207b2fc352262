/*
 * Holds the list of custom fields that belong to a master template.
 */
using System.Collections.Generic;

namespace Melrotra.PowerPointMasterTemplate.CustomFieldsContainer
{
	public interface ICustomFields
	{
		IList<ICustomField> CustomFieldsCollection { get; }
	}
}

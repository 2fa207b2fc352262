/*
 * The list of tables of contents, replaceable as a whole, with read-only descriptors that check
 * ids and id names for uniqueness across it.
 */
using System.Collections.Generic;
using Melrotra.Validation.Descriptors;

namespace Melrotra.PowerPointMasterTemplate.TableOfContentsContainer
{
	public interface ITableOfContentsCollection
	{
		IList<ITableOfContents> TableOfContentsList { get; set; }

		IDomValidationDescriptor UniqueTableOfContentsIdsDescriptor { get; }
		IDomValidationDescriptor UniqueTableOfContentsIdNamesDescriptor { get; }
	}
}

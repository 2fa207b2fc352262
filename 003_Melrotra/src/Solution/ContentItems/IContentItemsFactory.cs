/*
 * Creates a new content item for a content items holder.
 */
namespace Melrotra.Solution.ContentItems
{
	public interface IContentItemsFactory
	{
		IContentItem CreateContentItem();
	}
}

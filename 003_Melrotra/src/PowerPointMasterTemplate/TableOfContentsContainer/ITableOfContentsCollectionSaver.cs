/*
 * Saves the table of contents collection; the implementation knows where it goes.
 */
namespace Melrotra.PowerPointMasterTemplate.TableOfContentsContainer
{
	public interface ITableOfContentsCollectionSaver
	{
		void Save();
	}
}

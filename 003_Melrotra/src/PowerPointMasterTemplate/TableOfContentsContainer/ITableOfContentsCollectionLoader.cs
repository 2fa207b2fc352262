/*
 * Loads the table of contents collection; the implementation supplies source and target.
 */
namespace Melrotra.PowerPointMasterTemplate.TableOfContentsContainer
{
	public interface ITableOfContentsCollectionLoader
	{
		void Load();
	}
}

/*
 * Loads a content items holder from the given file path.
 */
namespace Melrotra.Solution
{
	public interface IContentItemsHolderLoader
	{
		void Load(IContentItemsHolder contentItemsHolder, string filePath);
	}
}

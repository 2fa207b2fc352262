/*
 * Loads solution content; the implementation supplies source and target.
 */
namespace Melrotra.Solution
{
	public interface ISolutionContentLoader
	{
		void Load();
	}
}

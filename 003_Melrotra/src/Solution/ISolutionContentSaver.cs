/*
 * Saves solution content; the implementation knows where it goes.
 */
namespace Melrotra.Solution
{
	public interface ISolutionContentSaver
	{
		void Save();
	}
}

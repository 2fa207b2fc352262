/*
 * Loads and saves a solution, with no arguments to either call.
 */
namespace Melrotra.Solution
{
	public interface ISolutionHandler
	{
		void Load();
		void Save();
	}
}

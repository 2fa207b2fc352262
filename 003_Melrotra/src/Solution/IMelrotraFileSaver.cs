/*
 * Saves a file; Save takes no arguments, so the implementation knows what to write.
 */
namespace Melrotra.Solution
{
	public interface IMelrotraFileSaver
	{
		void Save();
	}
}

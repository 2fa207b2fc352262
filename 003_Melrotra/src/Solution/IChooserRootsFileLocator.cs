/*
 * Locates a file by name and returns the result of the lookup.
 */
using Melrotra.IO;

namespace Melrotra.Solution
{
	public interface IChooserRootsFileLocator
	{
		FindFileResult Locate(string filename);
	}
}

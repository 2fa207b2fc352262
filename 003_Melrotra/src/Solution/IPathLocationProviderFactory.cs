/*
 * Returns the path location provider to use.
 */
namespace Melrotra.Solution
{
	public interface IPathLocationProviderFactory
	{
		IPathLocationProvider GetPathLocationProvider();
	}
}

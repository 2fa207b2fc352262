/*
 * Provides the path of the solution content.
 */
namespace Melrotra.Solution
{
	public interface ISolutionContentPathProvider
	{
		string Path { get; }
	}
}

/*
 * A solution handler that can also load from an explicit path.
 */
namespace Melrotra.Solution
{
	public interface ISolutionHandlerExtended : ISolutionHandler
	{
		void Load(string path);
	}
}

/*
 * Reports whether a solution exists.
 */
namespace Melrotra.Solution
{
	public interface ISolutionExistanceChecker
	{
		bool ExistsSolution();
	}
}

/*
 * Returns the absolute file path of the solution.
 */
using Appccelerate.IO;

namespace Melrotra.Solution
{
	public interface ISolutionLocator
	{
		AbsoluteFilePath GetLocation();
	}
}

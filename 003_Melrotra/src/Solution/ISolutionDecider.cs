/*
 * Reports whether the primary location is used.
 */
namespace Melrotra.Solution
{
	public interface ISolutionDecider
	{
		bool UsePrimary { get; }
	}
}

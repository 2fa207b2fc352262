/*
 * Registers content loaders and savers, each described by a descriptor.
 */
namespace Melrotra.Solution
{
	public interface ISolutionContentStorageRegistrar
	{
		void RegisterSolutionContentLoader(SolutionContentLoaderDescriptor descriptor);

		void RegisterSolutionContentSaver(SolutionContentSaverDescriptor descriptor);
	}
}

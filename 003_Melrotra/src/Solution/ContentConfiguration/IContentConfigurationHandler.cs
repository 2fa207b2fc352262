/*
 * Sets the configuration tag on the given presentation.
 */
using Melrotra.Solution.PowerPoint.Interface;

namespace Melrotra.Solution.ContentConfiguration
{
	public interface IContentConfigurationHandler
	{
		void SetConfigurationTag(IPresentation presentation);
	}
}

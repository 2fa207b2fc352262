/*
 * Loads the PowerPoint smart content file that is passed in.
 */
namespace Melrotra.PowerPointSmartContent
{
	public interface IPowerPointSmartContentLoader
	{
		void Load(IPowerPointSmartContentFile powerPointSmartContentFile);
	}
}

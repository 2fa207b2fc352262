/*
 * Loads the information values; Load takes no arguments, so the implementation supplies source and
 * target.
 */
namespace Melrotra.PowerPointMasterTemplate.InformationContainer
{
	public interface IInformationLoader
	{
		void Load();
	}
}

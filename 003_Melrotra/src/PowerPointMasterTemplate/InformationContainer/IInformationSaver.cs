/*
 * Saves the information values; Save takes no arguments, so the implementation knows where they
 * go.
 */
namespace Melrotra.PowerPointMasterTemplate.InformationContainer
{
	public interface IInformationSaver
	{
		void Save();
	}
}

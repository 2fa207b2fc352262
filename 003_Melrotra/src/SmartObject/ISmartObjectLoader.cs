/*
 * Loads the smart object file that is passed in, filling that given instance.
 */
namespace Melrotra.SmartObject
{
	using Office.Controller;

	public interface ISmartObjectLoader
	{
		void Load(ISmartObjectFile smartObjectFile);
	}
}

/*
 * Creates a new smart object file instance for loading or editing.
 */
namespace Melrotra.SmartObject
{
	public interface ISmartObjectFactory
	{
		ISmartObjectFile CreateSmartObjectFile();
	}
}

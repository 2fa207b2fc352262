using Melrotra.Solution;

namespace Melrotra.SmartObject
{
	/// <summary>
	/// A smart object package (.oso): content items per language and the smart object settings in
	/// its configuration file.
	/// </summary>
	public interface ISmartObjectFile : IContentItemsHolder
	{
	}
}

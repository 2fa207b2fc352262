/*
 * A location given as a path relative to a data item's location, with a flag saying whether it can
 * be synchronized.
 */
namespace Melrotra.Solution
{
	public interface ILocation
	{
		string PathFromDataItemLocation { get; set; }

		bool Synchronizable { get; }
	}
}

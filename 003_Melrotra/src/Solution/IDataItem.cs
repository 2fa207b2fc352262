using Melrotra.IO;

namespace Melrotra.Solution
{
	/// <summary>
	/// Represents a directory containing files that are managed by Melrotra.
	/// To use such a directory in Melrotra, it has to be connected to an IDataItem,
	/// which contains the reference to the directory in the filesystem. An IDataItem knows
	/// how to locate the item.
	/// </summary>
	public interface IDataItem
	{
		/// <summary>
		/// Id identifies the data item; Label is shown to the user.
		/// </summary>
		string Id { get; set; }

		string Label { get; set; }

		/// <summary>
		/// Where the files lie: repository, primary, alternative and master.
		/// </summary>
		ILocation RepositoryLocation { get; set; }

		ILocation PrimaryLocation { get; set; }

		ILocation AlternativeLocation { get; set; }

		ILocation MasterLocation { get; set; }

		/// <summary>
		/// Setting for how the repository is updated.
		/// </summary>
		int RepositoryUpdate { get; set; }

		string TypeName { get; set; }
	}
}

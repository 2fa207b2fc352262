using System.Xml.Linq;

namespace Melrotra.Solution.DataItemContainer.RootConnector
{
	/// <summary>
	/// Describes a class which can read a rootconnector and generate new container objects.
	///	</summary>
	public interface IRootConnectorReader
	{
		/// <summary>
		/// Gets the location.
		/// </summary>
		/// <param name="rootConnectorsNode">The root connectors node.</param>
		/// <param name="file">The file.</param>
		ILocation GetLocation(XElement rootConnectorsNode, string file);

		/// <summary>
		/// Gets the location.
		/// </summary>
		/// <param name="rootConnectorsNode">The root connectors node.</param>
		/// <param name="subPath">The subpath</param>
		/// <param name="file">The file.</param>
		/// <returns>
		/// container instance
		/// </returns>
		ILocation GetLocation(XElement rootConnectorsNode, string subPath, string file);
	}
}

using System.Collections.Generic;
using System.Xml.Linq;

namespace Melrotra.Solution.DataItemContainer.RootConnector
{
	/// <summary>
	/// Describes a class, which gets an instance of a container to specified file type. It must be possible to
	///	get a container instance from a specified file type, a specified rootconnector 
	/// list or from the local xml element collection.
	///	</summary>
	public interface ILocationProvider
	{
		/// <summary>
		/// Gets a container instance to specified file type.
		/// </summary>
		/// <param name="locations">The locations.</param>
		/// <param name="type">The file type.</param>
		/// <returns>
		/// Instance of a container.
		/// </returns>
		ILocation GetLocation(IEnumerable<XElement> locations, string type);
	}
}

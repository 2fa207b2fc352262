using System.Collections;

namespace Microsoft.Office.Interop.PowerPoint
{
	/// <summary>
	/// Base of the PowerPoint collections: they can be enumerated.
	/// </summary>
	public interface Collection : IEnumerable
	{
	}
}

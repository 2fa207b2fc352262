namespace Microsoft.Office.Core
{
	/// <summary>
	/// The custom XML parts of a document, with the members of <see cref="_CustomXMLParts"/>.
	/// </summary>
	public interface CustomXMLParts : _CustomXMLParts
	{
	}
}

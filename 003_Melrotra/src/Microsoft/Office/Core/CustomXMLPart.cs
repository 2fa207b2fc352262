namespace Microsoft.Office.Core
{
	/// <summary>
	/// One custom XML part: its XML, loaded once into a new part, and deleted to be replaced.
	/// </summary>
	public interface CustomXMLPart
	{
		string XML { get; }

		bool LoadXML(string XML);

		void Delete();
	}
}

namespace Microsoft.Office.Interop.PowerPoint
{
	/// <summary>
	/// The formats a presentation is saved in.
	/// </summary>
	public enum PpSaveAsFileType
	{
		ppSaveAsDefault,
		ppSaveAsPresentation,
		ppSaveAsShow,
		ppSaveAsTemplate,
		ppSaveAsXMLPresentation
	}
}

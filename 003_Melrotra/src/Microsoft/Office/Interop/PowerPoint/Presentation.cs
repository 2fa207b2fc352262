using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
	/// <summary>
	/// A presentation's members; the open event hands a presentation over as this type.
	/// </summary>
	public interface _Presentation
	{
		Application Application { get; }

		string Name { get; }

		string Path { get; }

		string FullName { get; }

		MsoTriState Saved { get; set; }

		Slides Slides { get; }

		Designs Designs { get; }

		Master SlideMaster { get; }

		Master HandoutMaster { get; }

		Master NotesMaster { get; }

		Tags Tags { get; }

		DocumentWindows Windows { get; }

		PageSetup PageSetup { get; }

		void ApplyTheme(string themeName);

		void Save();

		void SaveAs(string FileName, PpSaveAsFileType FileFormat, MsoTriState EmbedTrueTypeFonts);

		void Close();
	}

	/// <summary>
	/// A presentation.
	/// </summary>
	public interface Presentation : _Presentation
	{
	}
}

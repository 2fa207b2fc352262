using System.Collections;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
	/// <summary>
	/// A run of text; enumerating it gives its paragraphs' ranges when it comes from Paragraphs.
	/// </summary>
	public interface TextRange : IEnumerable
	{
		string Text { get; set; }

		int Length { get; }

		MsoLanguageID LanguageID { get; set; }

		int IndentLevel { get; set; }

		/// <summary>
		/// Length paragraphs from Start; -1 for both gives every paragraph.
		/// </summary>
		TextRange Paragraphs(int Start, int Length);
	}
}

/*
 * One content item: an Office file holder with a language, a link to another language, and flags
 * for having content and being the default.
 */
using System.Globalization;
using Melrotra.Office.Interface;

namespace Melrotra.Solution.ContentItems
{
	public interface IContentItem : IOfficeFileHolder<IOfficeFile>
	{
		CultureInfo Language { get; set; }

		string LinkToLanguage { get; set; }

		bool HasContent { get; set; }

		bool IsDefault { get; set; }
	}
}

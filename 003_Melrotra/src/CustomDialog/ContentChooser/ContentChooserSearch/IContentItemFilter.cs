/*
 * Contract for one content chooser search filter: it holds a criteria string and tests files,
 * through a properties reader, and directories against it.
 */
using System.Collections.Generic;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
	using Melrotra.Solution.ContentReader;

	public interface IContentItemFilter
	{
		string Criteria { get; set; }

		bool FileMeetsCriteria(string file, IFilePropertiesReader contentFileReader, IList<KeyValuePair<string, string>> matchedProperties);

		bool DirectoryMeetsCriteria(string directoryPath);
	}
}

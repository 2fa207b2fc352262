/*
 * Tests a file's properties, read through the supplied reader, against a criteria string and field
 * name. It returns a bool and takes a caller-owned list for the matched key/value pairs.
 */
using System.Collections.Generic;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
	using Melrotra.Solution.ContentReader;

	public interface IPropertiesMatcher
	{
		bool GetMatchingProperties(string file, string criteria, IFilePropertiesReader filePropertiesReader, IList<KeyValuePair<string, string>> matchedProperties, string fieldName);
	}
}

/*
 * A properties XML document together with its file name and root element name.
 */
using System.Xml.Linq;

namespace Melrotra.Solution
{
	public interface IPropertiesFile
	{
		XDocument PropertiesFile { get; set; }

		string PropertiesFileName { get; }

		string PropertiesFileRootElementName { get; }
	}
}

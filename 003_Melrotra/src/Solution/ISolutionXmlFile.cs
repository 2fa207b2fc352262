/*
 * An XML file together with its path and its loaded document.
 */
using System.Xml.Linq;

namespace Melrotra.Solution
{
	public interface ISolutionXmlFile
	{
		string FilePath { get; set; }

		XDocument File { get; set; }
	}
}

/*
 * Gives access to a configuration file as an XML document.
 */
using System.Xml.Linq;

namespace Melrotra.Solution
{
	public interface IConfigFile
	{
		XDocument GetConfigFile();
	}
}

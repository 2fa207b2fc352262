/*
 * Holds a configuration file as a replaceable XML document.
 */
using System.Xml.Linq;

namespace Melrotra.Solution
{
	public interface IModifiableConfigFile
	{
		XDocument ConfigFile { get; set; }
	}
}

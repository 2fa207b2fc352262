/*
 * Holds a presentation's configuration XML as a settable document and names
 * MasterTemplateConfiguration as its root element.
 */
using System.Xml.Linq;


namespace Melrotra.Solution.PowerPoint.Controller
{
	public class PowerPointPresentationConfigPart : IModifiableConfigFile, IConfigurationFileRootElementNameProvider
	{
		public XDocument ConfigFile { get; set; }

		public string ConfigurationFileRootElementName
		{
			get { return "MasterTemplateConfiguration"; }
		}
	}
}

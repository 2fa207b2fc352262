/*
 * Supplies "WordMasterTemplateConfiguration" as the config root name, the same value
 * WordMasterTemplateFile returns.
 */
using Melrotra.Solution;

namespace Melrotra.WordMasterTemplate
{
	public class WordRootElementNameProvider : IConfigurationFileRootElementNameProvider
	{
		public string ConfigurationFileRootElementName
		{
			get { return "WordMasterTemplateConfiguration"; }
		}
	}
}

/*
 * Rebuilds the "LayoutSets" section of the shared config XML from the in-memory configuration.
 * Each layout set becomes a "LayoutSet" element carrying its attributes and a "PageSetups" child,
 * and the page setup saver builds every entry in that child. Only the XDocument changes here;
 * WordMasterTemplateSaver queues this step ahead of the task that saves the config file.
 */
using System.Xml.Linq;
using Ninject;
using Melrotra.Solution;
using Melrotra.Solution.Word.Api;

namespace Melrotra.WordMasterTemplate.WordMargins
{
	using Melrotra.MasterTemplate;

	public class ConfigurationSaver : IConfigurationSaver
	{
		private const string LayoutSetsNodeName = "LayoutSets";

		private readonly IConfiguration wordMasterTemplateConfiguration;
		private readonly IPageSetupSaver wordMasterTemplatePageSetupSaver;
		private readonly IModifiableConfigFile configFile;

		public ConfigurationSaver(IConfiguration wordMasterTemplateConfiguration, IPageSetupSaver wordMasterTemplatePageSetupSaver, IModifiableConfigFile configFile)
		{
			this.wordMasterTemplateConfiguration = wordMasterTemplateConfiguration;
			this.wordMasterTemplatePageSetupSaver = wordMasterTemplatePageSetupSaver;
			this.configFile = configFile;
		}

		public void Save()
		{
			// The config document must already have a root element, because the section is looked
			// up directly under it.
			var layoutSetNode = this.configFile.ConfigFile.Root.Element(LayoutSetsNodeName);

			if (layoutSetNode == null)
			{
				layoutSetNode = new XElement(LayoutSetsNodeName);
				this.configFile.ConfigFile.Root.Add(layoutSetNode);
			}
			else
			{
				// Clearing the old children makes every save a full replacement, so saving twice
				// does not duplicate layout sets. Nodes() removes child nodes only, so any
				// attributes on "LayoutSets" are kept.
				layoutSetNode.Nodes().Remove();
			}

			foreach (var layoutSet in this.wordMasterTemplateConfiguration.LayoutSets)
			{
				var pageSetupsNode = new XElement("PageSetups");
				foreach (var pageSetup in layoutSet.PageSetups)
				{
					pageSetupsNode.Add(this.wordMasterTemplatePageSetupSaver.Save(pageSetup));
				}

				// XAttribute writes the two flags as "true" or "false", and the page setups follow
				// as the last child.
				var layoutSetNodeToAdd = new XElement(
					"LayoutSet",
					new XAttribute("IdName", layoutSet.IdName),
					new XAttribute("Label", layoutSet.Label),
					new XAttribute("IsSelected", layoutSet.IsSelected),
					new XAttribute("IsExpanded", layoutSet.IsExpanded),
					pageSetupsNode);

				layoutSetNode.Add(layoutSetNodeToAdd);
			}
		}
	}
}

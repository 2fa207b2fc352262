/*
 * Reads the LayoutSets element of the modifiable configuration file into the margin configuration.
 * Every child becomes a layout set with IdName, Label and the selected and expanded flags, and
 * each PageSetup under its PageSetups child is created by the factory and filled by the page setup
 * loader. Sets are appended, so a second Load without clearing duplicates them.
 */
namespace Melrotra.WordMasterTemplate.WordMargins
{
  using Melrotra.Solution;
  using System.Xml.Linq;

  public class ConfigurationLoader : IConfigurationLoader
  {
    private const string LayoutSetsNodeName = "LayoutSets";

    private readonly IConfiguration wordMasterTemplateConfiguration;
    private readonly IConfigurationFactory wordMasterTemplateConfigurationFactory;
    private readonly IPageSetupLoader wordMasterTemplatePageSetupLoader;
    private readonly IModifiableConfigFile configFile;

    public ConfigurationLoader(IConfiguration wordMasterTemplateConfiguration, IConfigurationFactory wordMasterTemplateConfigurationFactory, IPageSetupLoader wordMasterTemplatePageSetupLoader, IModifiableConfigFile configFile)
    {
      this.wordMasterTemplateConfiguration = wordMasterTemplateConfiguration;
      this.wordMasterTemplateConfigurationFactory = wordMasterTemplateConfigurationFactory;
      this.wordMasterTemplatePageSetupLoader = wordMasterTemplatePageSetupLoader;
      this.configFile = configFile;
    }

    public void Load()
    {
      XElement layoutSetsNode = this.configFile.ConfigFile.Root.Element(LayoutSetsNodeName);
      // Without LayoutSets, the configuration is left untouched.
      if (layoutSetsNode == null)
      {
        return;
      }

      // Every child element is treated as a layout set, whatever its name.
      foreach (XElement layoutSetNode in layoutSetsNode.Elements())
      {
        ILayoutSet layoutSet = this.wordMasterTemplateConfigurationFactory.CreateLayoutSet();
        layoutSet.IdName = layoutSetNode.GetAttributeValueAsString("IdName");
        layoutSet.Label = layoutSetNode.GetAttributeValueAsString("Label");
        layoutSet.IsSelected = layoutSetNode.GetAttributeValueAsBooleanDefaultFalse("IsSelected");
        layoutSet.IsExpanded = layoutSetNode.GetAttributeValueAsBooleanDefaultFalse("IsExpanded");

        // Each layout set element must contain PageSetups; otherwise Element returns null and the
        // loop fails. Only children named PageSetup are read.
        foreach (XElement pageSetupNode in layoutSetNode.Element("PageSetups").Elements("PageSetup"))
        {
          // The factory supplies the margin value objects before the page setup loader receives
          // the page setup.
          IPageSetup pageSetup = this.wordMasterTemplateConfigurationFactory.CreatePageSetup();
          this.wordMasterTemplatePageSetupLoader.Load(pageSetupNode, pageSetup);
          layoutSet.PageSetups.Add(pageSetup);
        }

        // A layout set is added only after all of its page setups are loaded.
        this.wordMasterTemplateConfiguration.LayoutSets.Add(layoutSet);
      }
    }
  }
}

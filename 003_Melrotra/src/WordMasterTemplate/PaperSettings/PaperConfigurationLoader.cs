/*
 * Rebuilds the shared configuration's paper settings from the config file. It empties the
 * collection, then loads each PaperSetting under the PaperSettings section through the setting
 * loader, in document order.
 */
namespace Melrotra.WordMasterTemplate.PaperSettings
{
  using System.Xml.Linq;
  using Melrotra.Solution;

  /// <summary>
  /// Fills the shared paper configuration from the PaperSettings section of config.xml.
  /// </summary>
  public class PaperConfigurationLoader : IPaperConfigurationLoader
  {
    private readonly IPaperConfiguration paperConfiguration;
    private readonly IPaperSettingLoader paperSettingLoader;
    private readonly IModifiableConfigFile configFile;

    public PaperConfigurationLoader(IPaperConfiguration paperConfiguration, IPaperSettingLoader paperSettingLoader, IModifiableConfigFile configFile)
    {
      this.paperConfiguration = paperConfiguration;
      this.paperSettingLoader = paperSettingLoader;
      this.configFile = configFile;
    }

    public void Load()
    {
      // Clearing first stops a second Load from doubling the entries. If the file has no
      // PaperSettings section, the collection ends up empty.
      this.paperConfiguration.PaperSettings.Clear();
      foreach (XElement paperSettingElement in this.configFile.ConfigFile.Root.Elements(PaperSettingConstants.PaperSettings).Elements(PaperSettingConstants.PaperSetting))
      {
        this.paperConfiguration.PaperSettings.Add(this.paperSettingLoader.Load(paperSettingElement));
      }
    }
  }
}

/*
 * Writes the shared configuration back into the loaded config document. It finds or creates the
 * PaperSettings section, removes its old content, then appends one saved element per paper setting
 * in collection order; it changes only the document held by the config file.
 */
namespace Melrotra.WordMasterTemplate.PaperSettings
{
  using System.Xml.Linq;
  using Melrotra.Solution;

  /// <summary>
  /// Replaces the PaperSettings section of config.xml with the shared paper configuration.
  /// </summary>
  public class PaperConfigurationSaver : IPaperConfigurationSaver
  {
    private readonly IPaperConfiguration paperConfiguration;
    private readonly IPaperSettingSaver paperSettingSaver;
    private readonly IModifiableConfigFile configFile;

    public PaperConfigurationSaver(IPaperConfiguration paperConfiguration, IPaperSettingSaver paperSettingSaver, IModifiableConfigFile configFile)
    {
      this.paperConfiguration = paperConfiguration;
      this.paperSettingSaver = paperSettingSaver;
      this.configFile = configFile;
    }

    public void Save()
    {
      XElement paperSettingsNode = this.configFile.ConfigFile.Root.GetChildElementCreateIfNotExisting(PaperSettingConstants.PaperSettings);
      // Removing every child node first keeps repeated saves from piling up entries; the section's
      // attributes stay.
      paperSettingsNode.RemoveNodes();
      foreach (IPaperSetting paperSetting in this.paperConfiguration.PaperSettings)
      {
        paperSettingsNode.Add(this.paperSettingSaver.Save(paperSetting));
      }
    }
  }
}

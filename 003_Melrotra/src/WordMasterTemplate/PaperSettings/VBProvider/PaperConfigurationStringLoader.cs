/*
 * Parses an XML string and appends one paper setting for each child of its PaperSettings element
 * to the injected paper configuration.
 */
namespace Melrotra.WordMasterTemplate.PaperSettings.VBProvider
{
  using System.Xml.Linq;

  public class PaperConfigurationStringLoader : IPaperConfigurationStringLoader
  {
    private readonly IPaperSettingLoader paperSettingLoader;
    private readonly IPaperConfiguration paperConfiguration;

    public PaperConfigurationStringLoader(IPaperSettingLoader paperSettingLoader, IPaperConfiguration paperConfiguration)
    {
      this.paperSettingLoader = paperSettingLoader;
      this.paperConfiguration = paperConfiguration;
    }

    public void Load(string xmlString)
    {
      // XElement.Parse throws on malformed text; PaperSettings must be a direct child of the
      // parsed root, and without it nothing is added.
      XElement returnValue = XElement.Parse(xmlString);
      XElement paperSettings = returnValue.Element("PaperSettings");
      if (paperSettings == null)
      {
        return;
      }

      foreach (XElement paperSetting in paperSettings.Elements())
      {
        this.paperConfiguration.PaperSettings.Add(this.paperSettingLoader.Load(paperSetting));
      }
    }
  }
}

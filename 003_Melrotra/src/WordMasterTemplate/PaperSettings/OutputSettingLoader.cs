/*
 * Builds a setting from an OutputSetting element. It starts from the factory's default and fills
 * Name and Type from attributes and Source from a child element's text, the shape the setting
 * saver writes.
 */
namespace Melrotra.WordMasterTemplate.PaperSettings
{
  using System.Xml.Linq;

  /// <summary>
  /// Reads <c>OutputSetting</c> with the attributes Name and Type and a Source child.
  /// </summary>
  public class OutputSettingLoader : IOutputSettingLoader
  {
    private readonly IPaperConfigurationFactory paperConfigurationFactory;

    public OutputSettingLoader(IPaperConfigurationFactory paperConfigurationFactory)
    {
      this.paperConfigurationFactory = paperConfigurationFactory;
    }

    public IOutputSetting Load(XElement outputSettingElement)
    {
      // The factory supplies the concrete setting, which starts with empty strings before the
      // reads below.
      IOutputSetting outputSetting = this.paperConfigurationFactory.CreateDefaultOutputSetting();
      outputSetting.Name = outputSettingElement.GetAttributeValueAsString(PaperSettingConstants.Name);
      outputSetting.Type = outputSettingElement.GetAttributeValueAsString(PaperSettingConstants.Type);
      outputSetting.Source = outputSettingElement.GetChildElementValueAsString(PaperSettingConstants.Source);

      return outputSetting;
    }
  }
}

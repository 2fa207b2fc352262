/*
 * Writes a setting as an OutputSetting element with Name and Type attributes and Source as child
 * text; XAttribute rejects null for Name or Type.
 */
namespace Melrotra.WordMasterTemplate.PaperSettings
{
  using System.Xml.Linq;

  public class OutputSettingSaver : IOutputSettingSaver
  {
    public XElement Save(IOutputSetting outputSetting)
    {
      return new XElement(
        PaperSettingConstants.OutputSetting,
        new XAttribute(PaperSettingConstants.Name, outputSetting.Name),
        new XAttribute(PaperSettingConstants.Type, outputSetting.Type),
        new XElement(PaperSettingConstants.Source, outputSetting.Source));
    }
  }
}

/*
 * Builds a paper setting from a PaperSetting XML element. The factory's default object receives
 * IdName, Orientation, PaperSize and IsSelected from attributes, and then each child of an
 * optional OutputProfiles element is turned into an output profile by the injected loader.
 */
namespace Melrotra.WordMasterTemplate.PaperSettings
{
  using Melrotra.Common;
  using Melrotra.Solution.Word;
  using System.Xml.Linq;

  public class PaperSettingLoader : IPaperSettingLoader
  {
    private readonly IPaperConfigurationFactory paperConfigurationFactory;
    private readonly IOutputProfileLoader outputProfileLoader;

    public PaperSettingLoader(IPaperConfigurationFactory paperConfigurationFactory, IOutputProfileLoader outputProfileLoader)
    {
      this.paperConfigurationFactory = paperConfigurationFactory;
      this.outputProfileLoader = outputProfileLoader;
    }

    public IPaperSetting Load(XElement paperSettingElement)
    {
      IPaperSetting paperSetting = CreatePaperSetting(paperSettingElement);

      this.AddOutputProfiles(paperSettingElement, paperSetting);

      return paperSetting;
    }

    private IPaperSetting CreatePaperSetting(XElement paperSettingElement)
    {
      // Starting from the factory's default setting means any property not read here keeps the
      // value the factory gave it.
      IPaperSetting paperSetting = this.paperConfigurationFactory.CreateDefaultPaperSetting();

      paperSetting.IdName = paperSettingElement.GetAttributeValueAsString("IdName");
      paperSetting.Orientation = EnumHelper.StringToEnum<Orientation>(paperSettingElement.GetAttributeValueAsString("Orientation"));
      paperSetting.PaperSize = EnumHelper.StringToEnum<PaperSize>(paperSettingElement.GetAttributeValueAsString("PaperSize"));
      paperSetting.IsSelected = paperSettingElement.GetAttributeValueAsBooleanDefaultFalse("IsSelected");

      return paperSetting;
    }

    private void AddOutputProfiles(XElement paperSettingElement, IPaperSetting paperSetting)
    {
      XElement output = paperSettingElement.Element("OutputProfiles");
      // Without OutputProfiles, the setting keeps whatever profiles the default object had; every
      // child element is loaded regardless of its name.
      if (output != null)
      {
        foreach (XElement element in output.Elements())
        {
          paperSetting.OutputProfiles.Add(this.outputProfileLoader.Load(element));
        }
      }
    }
  }
}

/*
 * Serialises a paper setting as a PaperSetting element with IdName, Orientation, PaperSize and
 * IsSelected attributes and an OutputProfiles child holding each profile from the injected saver,
 * the shape the paper setting loader reads.
 */
namespace Melrotra.WordMasterTemplate.PaperSettings
{
  using System.Xml.Linq;

  public class PaperSettingSaver : IPaperSettingSaver
  {
    private readonly IOutputProfileSaver outputProfileSaver;

    public PaperSettingSaver(IOutputProfileSaver outputProfileSaver)
    {
      this.outputProfileSaver = outputProfileSaver;
    }

    public XElement Save(IPaperSetting paperSetting)
    {
      XElement outputProfileElement = CreatePaperSettingElement(paperSetting);

      // OutputProfiles is added even when the setting has no profiles, so that element is always
      // present.
      outputProfileElement.Add(this.AddOutputProfiles(paperSetting));

      return outputProfileElement;
    }

    private static XElement CreatePaperSettingElement(IPaperSetting paperSetting)
    {
      // Enums are written by name and the bool in lowercase by XAttribute; a null IdName would
      // make XAttribute throw.
      XElement outputProfile = new XElement(
        "PaperSetting", new XAttribute(
          "IdName", paperSetting.IdName), new XAttribute(
          "Orientation",
          paperSetting.Orientation), new XAttribute(
          "PaperSize",
          paperSetting.PaperSize), new XAttribute(
          "IsSelected",
          paperSetting.IsSelected));

      return outputProfile;
    }

    private XElement AddOutputProfiles(IPaperSetting paperSetting)
    {
      var outputProfilesElement = new XElement("OutputProfiles");

      foreach (var outputProfile in paperSetting.OutputProfiles)
      {
        outputProfilesElement.Add(this.outputProfileSaver.Save(outputProfile));
      }

      return outputProfilesElement;
    }
  }
}

/*
 * Writes a profile as an OutputProfile element with Id and Type attributes and one OutputSettings
 * child holding a saved element per setting, the shape the profile loader reads.
 */
namespace Melrotra.WordMasterTemplate.PaperSettings
{
  using System.Linq;
  using System.Xml.Linq;

  public class OutputProfileSaver : IOutputProfileSaver
  {
    private readonly IOutputSettingSaver outputSettingSaver;

    public OutputProfileSaver(IOutputSettingSaver outputSettingSaver)
    {
      this.outputSettingSaver = outputSettingSaver;
    }

    public XElement Save(IOutputProfile outputProfile)
    {
      // The OutputSettings child is written even when there are no settings. Id and Type must not
      // be null, since XAttribute rejects a null value.
      return new XElement(
        PaperSettingConstants.OutputProfile,
        new XAttribute(PaperSettingConstants.Id, outputProfile.Id),
        new XAttribute(PaperSettingConstants.Type, outputProfile.Type),
        new XElement(PaperSettingConstants.OutputSettings, outputProfile.OutputSettings.Select(this.outputSettingSaver.Save)));
    }
  }
}

/*
 * Turns an OutputProfile element into a profile object. It starts from the factory's default,
 * copies the Id and Type attributes, and then appends each OutputSetting found under the
 * OutputSettings child through the setting loader, in document order.
 */
namespace Melrotra.WordMasterTemplate.PaperSettings
{
  using System.Xml.Linq;

  /// <summary>
  /// Reads <c>OutputProfile</c> with the attributes Id and Type and its OutputSettings child.
  /// </summary>
  public class OutputProfileLoader : IOutputProfileLoader
  {
    private readonly IPaperConfigurationFactory paperConfigurationFactory;
    private readonly IOutputSettingLoader outputSettingLoader;

    public OutputProfileLoader(IPaperConfigurationFactory paperConfigurationFactory, IOutputSettingLoader outputSettingLoader)
    {
      this.paperConfigurationFactory = paperConfigurationFactory;
      this.outputSettingLoader = outputSettingLoader;
    }

    public IOutputProfile Load(XElement outputProfileElement)
    {
      // The factory picks the concrete type; here that is a profile with an empty settings
      // collection for the loop to fill.
      IOutputProfile outputProfile = this.paperConfigurationFactory.CreateDefaultOutputProfile();
      outputProfile.Id = outputProfileElement.GetAttributeValueAsString(PaperSettingConstants.Id);
      outputProfile.Type = outputProfileElement.GetAttributeValueAsString(PaperSettingConstants.Type);
      // The chained Elements calls flatten across every OutputSettings child, and a profile
      // without one loads with no settings.
      foreach (XElement outputSettingElement in outputProfileElement.Elements(PaperSettingConstants.OutputSettings).Elements(PaperSettingConstants.OutputSetting))
      {
        outputProfile.OutputSettings.Add(this.outputSettingLoader.Load(outputSettingElement));
      }

      return outputProfile;
    }
  }
}

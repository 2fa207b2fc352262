/*
 * Each call returns a new default object for the loaders to fill; the profile and the setting
 * start with empty strings.
 */
namespace Melrotra.WordMasterTemplate.PaperSettings
{
  public class PaperConfigurationFactory : IPaperConfigurationFactory
  {
    public IPaperSetting CreateDefaultPaperSetting()
    {
      return new PaperSetting();
    }

    public IOutputProfile CreateDefaultOutputProfile()
    {
      return new OutputProfile();
    }

    public IOutputSetting CreateDefaultOutputSetting()
    {
      return new OutputSetting();
    }
  }
}

/*
 * Creates paper settings, output profiles and output settings, each with its default values.
 */
namespace Melrotra.WordMasterTemplate.PaperSettings
{
    public interface IPaperConfigurationFactory
    {
        IPaperSetting CreateDefaultPaperSetting();
        IOutputProfile CreateDefaultOutputProfile();
        IOutputSetting CreateDefaultOutputSetting();
    }
}

/*
 * Loads the paper configuration from an XML string passed in by the caller.
 */
namespace Melrotra.WordMasterTemplate.PaperSettings.VBProvider
{
    public interface IPaperConfigurationStringLoader
    {
        void Load(string xmlString);
    }
}

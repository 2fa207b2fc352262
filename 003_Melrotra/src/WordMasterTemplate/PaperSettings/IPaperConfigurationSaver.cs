/*
 * Triggers the saving of the paper configuration, with no input or result passed through the call.
 */
namespace Melrotra.WordMasterTemplate.PaperSettings
{
    public interface IPaperConfigurationSaver
    {
        void Save();
    }
}

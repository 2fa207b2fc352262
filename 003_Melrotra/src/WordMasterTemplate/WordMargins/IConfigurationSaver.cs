/*
 * Triggers the saving of the margins configuration, with no input or result passed through the
 * call.
 */
namespace Melrotra.WordMasterTemplate.WordMargins
{
    public interface IConfigurationSaver
    {
        void Save();
    }
}

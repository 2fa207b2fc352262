/*
 * Triggers the loading of the margins configuration, with no input or result passed through the
 * call.
 */
namespace Melrotra.WordMasterTemplate.WordMargins
{
    public interface IConfigurationLoader
    {
        void Load();
    }
}

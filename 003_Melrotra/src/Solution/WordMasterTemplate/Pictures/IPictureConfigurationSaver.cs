/*
 * Triggers the saving of the picture configuration, with no input or result passed through the
 * call.
 */
namespace Melrotra.Solution.WordMasterTemplate.Pictures
{
    public interface IPictureConfigurationSaver
    {
        void Save();
    }
}

/*
 * Creates pictures, page setup specifics and output profile specifics for the picture
 * configuration.
 */
namespace Melrotra.Solution.WordMasterTemplate.Pictures
{
    public interface IPictureConfigurationFactory
    {
        IPicture CreatePicture();
        IPageSetupSpecific CreatePageSetupSpecific();
        IOutputProfileSpecific CreateOutputProfileSpecific();
    }
}

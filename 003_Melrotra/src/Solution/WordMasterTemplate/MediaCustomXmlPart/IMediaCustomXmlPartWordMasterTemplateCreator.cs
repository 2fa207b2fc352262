/*
 * Creates the media custom XML part only when it is absent, so repeated calls are allowed.
 */
namespace Melrotra.Solution.WordMasterTemplate.MediaCustomXmlPart
{
    public interface IMediaCustomXmlPartWordMasterTemplateCreator
    {
        void CreateIfNotExisting();
    }
}

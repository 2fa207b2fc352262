/*
 * Is initialized with a Word API document and returns an output profile string for a given id.
 */
using Melrotra.Solution.Word.Api;

namespace Melrotra.WordMasterTemplate.PaperSettings.VBProvider
{
    public interface IPaperSettingProvider
    {
        void Initialize(IApiDocument document);
        string GetOutputProfile(string outputProfileId);
    }
}

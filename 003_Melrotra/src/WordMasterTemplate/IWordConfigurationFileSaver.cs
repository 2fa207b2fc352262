/*
 * Saves the configuration file of a master template file that wraps a Word API document.
 */
using Melrotra.MasterTemplate;
using Melrotra.Solution.Word.Api;

namespace Melrotra.WordMasterTemplate
{
    public interface IWordConfigurationFileSaver
    {
        void SaveConfigurationFile(
            IMasterTemplateFile<IApiDocument> masterTemplateFile);
    }
}

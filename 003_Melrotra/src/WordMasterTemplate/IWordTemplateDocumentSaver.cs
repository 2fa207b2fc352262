/*
 * Saves the template document of a master template file that wraps a Word API document.
 */
using Melrotra.MasterTemplate;
using Melrotra.Solution.Word.Api;

namespace Melrotra.WordMasterTemplate
{
    public interface IWordTemplateDocumentSaver
    {
        void SaveTemplate(
            IMasterTemplateFile<IApiDocument> wordMasterTemplateFile);
    }
}

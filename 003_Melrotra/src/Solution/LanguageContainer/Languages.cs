/*
 * Holds two shared culture lists, one for application languages and one for document languages,
 * which start empty and are cleared and refilled in place by a loader.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Melrotra.Solution.LanguageContainer
{
    public class Languages : ILanguages
    {
        public Languages()
        {
            UsedApplicationLanguages = new List<CultureInfo>();
            UsedDocumentLanguages = new List<CultureInfo>();
        }

        public IList<CultureInfo> UsedApplicationLanguages { get; private set; }
        public IList<CultureInfo> UsedDocumentLanguages { get; private set; }
    }
}

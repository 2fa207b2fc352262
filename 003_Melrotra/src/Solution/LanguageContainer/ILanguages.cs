using System.Collections.Generic;
using System.Globalization;

namespace Melrotra.Solution.LanguageContainer
{
    /// <summary>
    /// Describes a container class for used languages
    ///	</summary>
    public interface ILanguages
    {
        /// <summary>
        /// Gets the used application languages.
        /// </summary>
        IList<CultureInfo> UsedApplicationLanguages { get; }

        /// <summary>
        /// Languages for documents, kept apart from the application languages.
        /// </summary>
        IList<CultureInfo> UsedDocumentLanguages { get; }
    }
}

using System.Collections.Generic;
using System.Globalization;


namespace Melrotra.Solution.LanguageContainer
{
	/// <summary>
	/// Describes a class which loads a list of used languages to specified path
	///	</summary>
	public interface ILanguagesSource
	{
		/// <summary>
		/// Loads the used application languages.
		/// </summary>
		/// <param name="path">The path.</param>
		IList<CultureInfo> LoadUsedApplicationLanguages(string path);

    	/// <summary>
		/// Loads the used document languages.
        /// </summary>
        /// <param name="path">The path.</param>
        IList<CultureInfo> LoadUsedDocumentLanguages(string path);
	}
}

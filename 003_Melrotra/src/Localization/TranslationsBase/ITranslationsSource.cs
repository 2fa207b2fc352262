namespace Melrotra.Localization.TranslationsBase
{
    using System.Collections.Generic;

    /// <summary>
    ///   Reads and writes the solution's translations file.
    /// </summary>
    public interface ITranslationsSource
    {
        IList<ITranslation> Load(string filePath);

        void Save(ITranslations translations, string destinationFullName);
    }
}

namespace Melrotra.Localization.TranslationsBase
{
    using System.Collections.Generic;

    /// <summary>
    ///   Reads the program's built-in interface translations.
    /// </summary>
    public interface IUserInterfaceTranslationsSource
    {
        IList<ITranslation> Load(string filePath);
    }
}

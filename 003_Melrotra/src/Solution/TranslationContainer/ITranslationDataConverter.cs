/*
 * Turns data read through an IDataReader into an ITranslation.
 */
using System.Data;
using Melrotra.Localization.TranslationsBase;

namespace Melrotra.Solution.TranslationContainer
{
    public interface ITranslationDataConverter
    {
        ITranslation ReadTranslation(IDataReader dataReader);
    }
}

/*
 * Loads and saves translations through a DataTable wrapped in a validatable value.
 */
using System.Data;
using Melrotra.Validation;

namespace Melrotra.Solution.TranslationContainer
{
    public interface ITranslationsDataSetService
    {
        void Load(IValidatableValue<DataTable> translationsData);
        void Save(IValidatableValue<DataTable> dataTable);
    }
}

namespace Melrotra.Solution.TranslationContainer
{
    using Melrotra.Validation;

    /// <summary>
    /// Validates the solution's translations.
    /// </summary>
    public interface ITranslationsValidator : IValidator
    {
    }
}

namespace Melrotra.Solution.SolutionSettingsContainer
{
    using Melrotra.Validation;

    /// <summary>
    /// Validates the solution settings.
    /// </summary>
    public interface ISolutionSettingsValidator : IValidator
    {
    }
}

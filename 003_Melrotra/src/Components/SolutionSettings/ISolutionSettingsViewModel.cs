/*
 * Solution id and version, each a validatable value that can be replaced.
 */
using Melrotra.Validation;

namespace Melrotra.Components.SolutionSettings
{
    public interface ISolutionSettingsViewModel
    {
        IValidatableValue<string> Id { get; set; }
        IValidatableValue<string> Version { get; set; }
    }
}

/*
 * Holds a solution's id and version as strings, each paired with its own validation descriptor.
 */
using Melrotra.Validation.Descriptors;

namespace Melrotra.Solution.SolutionSettingsContainer
{
    public interface ISolutionSettings
    {
        string Id { get; set; }
        IDomValidationDescriptor IdValidationDescriptor { get; }

        string Version { get; set; }
        IDomValidationDescriptor VersionValidationDescriptor { get; }
    }
}

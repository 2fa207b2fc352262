/*
 * Holds the solution ID and version, both starting as empty strings, each paired with a validation
 * descriptor.
 */
using Melrotra.Validation.Descriptors;

namespace Melrotra.Solution.SolutionSettingsContainer
{
    public class SolutionSettings : ISolutionSettings
    {
        public SolutionSettings()
        {
            Id = string.Empty;
            Version = string.Empty;
            
            // The descriptors get lambdas, so validation reads the Id and Version values current
            // at that time, not those present at construction.
            IdValidationDescriptor = new NotEmptyOnlyAlphaNumericDescriptor(() => Id);
            VersionValidationDescriptor = new EverythingAllowedDescriptor(() => Version);
        }

        public string Id { get; set; }

        public IDomValidationDescriptor IdValidationDescriptor { get; private set; }

        public string Version { get; set; }

        public IDomValidationDescriptor VersionValidationDescriptor { get; private set; }
    }
}

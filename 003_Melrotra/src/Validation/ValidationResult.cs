/*
 * The constructor sets all three values once, and the setters are private. The violations list is
 * stored by reference, so later changes to that list show in the result.
 */
namespace Melrotra.Validation
{
    using System.Collections.Generic;
    using Melrotra.Validation.Descriptors;

    public class ValidationResult : IValidationResult
    {
        public ValidationResult(IDomValidationDescriptor validationDescriptor, ValidationLevel level, IList<Violation> violations)
        {
            this.ValidationDescriptor = validationDescriptor;
            this.Level = level;
            this.Violations = violations;
        }

        public ValidationLevel Level { get; private set; }

        public IList<Violation> Violations { get; private set; }

        public IDomValidationDescriptor ValidationDescriptor { get; private set; }
    }
}

namespace Melrotra.Validation
{
    using System.Collections.Generic;
    using Melrotra.Validation.Descriptors;

    /// <summary>
    ///   The outcome of evaluating the rules of one descriptor.
    /// </summary>
    public interface IValidationResult
    {
        ValidationLevel Level { get; }

        IList<Violation> Violations { get; }

        IDomValidationDescriptor ValidationDescriptor { get; }
    }
}

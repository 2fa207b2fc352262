namespace Melrotra.Validation
{
    using System.Collections.Generic;

    /// <summary>
    ///   Validates a part of the solution.
    /// </summary>
    public interface IValidator
    {
        IList<IValidationResult> Validate();
    }
}

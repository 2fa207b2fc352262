/*
 * Turns a check and a reason into a rule whose result names its owning descriptor, which lets the
 * rules provider aggregate it. A pass gives the Default level with an empty violation list.
 */
namespace Melrotra.Validation.Descriptors
{
    using System;
    using System.Collections.Generic;
    using bbv.Common.RuleEngine;

    /// <summary>
    ///   A validation rule: when the check fails, the descriptor's result is an error with the
    ///   reason.
    /// </summary>
    public class Rule : IRule<IValidationResult>
    {
        private readonly IDomValidationDescriptor validationDescriptor;
        /// <summary>
        /// Both delegates run at each Evaluate, not at construction, so they see the value as it is
        /// at that moment.
        /// </summary>
        private readonly Func<bool> check;
        private readonly Func<string> reason;

        public Rule(IDomValidationDescriptor validationDescriptor, Func<bool> check, Func<string> reason)
        {
            this.validationDescriptor = validationDescriptor;
            this.check = check;
            this.reason = reason;
        }

        public IValidationResult Evaluate()
        {
            // The reason runs only when the check fails, so no message is built for a passing
            // value.
            return this.check()
                ? new ValidationResult(this.validationDescriptor, ValidationLevel.Default, new List<Violation>())
                : new ValidationResult(this.validationDescriptor, ValidationLevel.Error, new List<Violation> { new Violation(this.reason()) });
        }
    }
}

/*
 * Lets callers evaluate a descriptor with a single argument by fixing the engine's generic rule
 * and answer types to the validation ones.
 */
namespace Melrotra.Validation
{
    using bbv.Common.RuleEngine;
    using Melrotra.Validation.Descriptors;

    public static class RuleEngineExtensions
    {
        /// <summary>
        /// Evaluates the validation rules of the descriptor.
        /// </summary>
        public static IValidationResult Evaluate(this IRuleEngine ruleEngine, IDomValidationDescriptor validationDescriptor)
        {
            return ruleEngine.Evaluate<IRule<IValidationResult>, IValidationResult>(validationDescriptor);
        }
    }
}

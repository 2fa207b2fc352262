namespace Melrotra.Validation.Descriptors
{
    using System.Collections.Generic;
    using System.Linq;
    using bbv.Common.RuleEngine;

    /// <summary>
    ///   Gives the rules a descriptor creates and joins their results into one result for that
    ///   descriptor: the worst level and every violation.
    /// </summary>
    public class DomValidationRulesProvider : IRulesProvider
    {
        public IEnumerable<TRule> GetRules<TRule, TAnswer>(object ruleSetDescriptor) where TRule : IRule<TAnswer>
        {
            return ((IDomValidationDescriptor)ruleSetDescriptor).CreateRules().Cast<TRule>();
        }

        public TAnswer Aggregate<TAnswer>(object ruleSetDescriptor, IEnumerable<TAnswer> answers)
        {
            var results = answers.Cast<IValidationResult>().ToList();
            var level = results.Select(result => result.Level).DefaultIfEmpty(ValidationLevel.Default).Max();
            var violations = results.SelectMany(result => result.Violations).ToList();

            return (TAnswer)(object)new ValidationResult((IDomValidationDescriptor)ruleSetDescriptor, level, violations);
        }
    }
}

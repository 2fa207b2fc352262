namespace Melrotra.Validation.Descriptors
{
    using System.Collections.Generic;
    using bbv.Common.RuleEngine;

    /// <summary>
    ///   Describes what a value of the solution's document must satisfy, as validation rules that
    ///   read the live value.
    /// </summary>
    [RulesProvider(typeof(DomValidationRulesProvider))]
    public interface IDomValidationDescriptor
    {
        IEnumerable<IRule<IValidationResult>> CreateRules();
    }
}

// Replacement for the bbv.Common rule engine, written from the callers in this repository.
namespace bbv.Common.RuleEngine
{
    using System.Collections.Generic;

    /// <summary>
    ///   Hands out the rules of a rule set descriptor and joins their answers into one.
    /// </summary>
    public interface IRulesProvider
    {
        IEnumerable<TRule> GetRules<TRule, TAnswer>(object ruleSetDescriptor) where TRule : IRule<TAnswer>;

        TAnswer Aggregate<TAnswer>(object ruleSetDescriptor, IEnumerable<TAnswer> answers);
    }
}

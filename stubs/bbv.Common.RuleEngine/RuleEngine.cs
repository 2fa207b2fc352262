// Replacement for the bbv.Common rule engine, written from the callers in this repository.
namespace bbv.Common.RuleEngine
{
    using System.Linq;

    /// <summary>
    ///   Evaluates the rules of a rule set descriptor.
    /// </summary>
    public interface IRuleEngine
    {
        TAnswer Evaluate<TRule, TAnswer>(object ruleSetDescriptor) where TRule : IRule<TAnswer>;
    }

    /// <summary>
    ///   Evaluates every rule its provider gives for the descriptor and returns the one answer the
    ///   provider joins from theirs, also when there are no rules.
    /// </summary>
    public class RuleEngine : IRuleEngine
    {
        private readonly IRulesProviderFinder rulesProviderFinder;

        public RuleEngine(IRulesProviderFinder rulesProviderFinder)
        {
            this.rulesProviderFinder = rulesProviderFinder;
        }

        public TAnswer Evaluate<TRule, TAnswer>(object ruleSetDescriptor) where TRule : IRule<TAnswer>
        {
            var rulesProvider = this.rulesProviderFinder.FindRulesProvider(ruleSetDescriptor);
            var answers = rulesProvider.GetRules<TRule, TAnswer>(ruleSetDescriptor).Select(rule => rule.Evaluate()).ToList();

            return rulesProvider.Aggregate(ruleSetDescriptor, answers);
        }
    }
}

// Replacement for the bbv.Common rule engine, written from the callers in this repository.
namespace bbv.Common.RuleEngine
{
    using System;

    /// <summary>
    ///   Names the rules provider of a rule set descriptor type; derived types inherit it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = true)]
    public sealed class RulesProviderAttribute : Attribute
    {
        public RulesProviderAttribute(Type rulesProviderType)
        {
            this.RulesProviderType = rulesProviderType;
        }

        public Type RulesProviderType { get; private set; }
    }
}

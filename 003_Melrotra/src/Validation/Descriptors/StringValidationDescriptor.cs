/*
 * Gives the text descriptors a Value that is never null, plus two rule builders that subclasses
 * yield from CreateRules. The rules close over the descriptor and not over a copy of the text, so
 * each evaluation reads the value anew.
 */
namespace Melrotra.Validation.Descriptors
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using bbv.Common.RuleEngine;

    /// <summary>
    ///   Base of the descriptors that check a text, read through the given function at each
    ///   evaluation.
    /// </summary>
    public abstract class StringValidationDescriptor : IDomValidationDescriptor
    {
        private readonly Func<string> getValue;

        protected StringValidationDescriptor(Func<string> getValue)
        {
            this.getValue = getValue;
        }

        protected string Value
        {
            // Null becomes an empty string, so the rules never see null and a null value fails
            // NotEmptyRule.
            get { return this.getValue() ?? string.Empty; }
        }

        public abstract IEnumerable<IRule<IValidationResult>> CreateRules();

        protected IRule<IValidationResult> NotEmptyRule()
        {
            // Whitespace such as two spaces trims to length 0 and fails.
            return new Rule(this, () => this.Value.Trim().Length > 0, () => "The value must not be empty.");
        }

        protected IRule<IValidationResult> OnlyCharactersRule(Func<char, bool> isAllowed, string allowed)
        {
            // An empty value passes this rule because All is true on an empty sequence;
            // NotEmptyRule is what rejects it.
            return new Rule(
                this,
                () => this.Value.All(isAllowed),
                () => string.Format("'{0}' may only hold {1}.", this.Value, allowed));
        }
    }
}

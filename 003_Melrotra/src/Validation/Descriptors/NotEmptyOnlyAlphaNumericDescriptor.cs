namespace Melrotra.Validation.Descriptors
{
    using System;
    using System.Collections.Generic;
    using bbv.Common.RuleEngine;

    /// <summary>
    ///   The text must not be empty and may only hold letters and digits.
    /// </summary>
    public class NotEmptyOnlyAlphaNumericDescriptor : StringValidationDescriptor
    {
        public NotEmptyOnlyAlphaNumericDescriptor(Func<string> getValue)
            : base(getValue)
        {
        }

        public override IEnumerable<IRule<IValidationResult>> CreateRules()
        {
            yield return this.NotEmptyRule();
            yield return this.OnlyCharactersRule(char.IsLetterOrDigit, "letters and digits");
        }
    }
}

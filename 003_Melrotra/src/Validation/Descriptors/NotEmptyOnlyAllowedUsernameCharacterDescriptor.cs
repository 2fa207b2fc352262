namespace Melrotra.Validation.Descriptors
{
    using System;
    using System.Collections.Generic;
    using bbv.Common.RuleEngine;

    /// <summary>
    ///   The Windows login name must not be empty and may only hold the characters of a login,
    ///   such as DOMAIN\first.last or first.last@domain.
    /// </summary>
    public class NotEmptyOnlyAllowedUsernameCharacterDescriptor : StringValidationDescriptor
    {
        private const string AllowedSymbols = "\\.-_@$";

        public NotEmptyOnlyAllowedUsernameCharacterDescriptor(Func<string> getValue)
            : base(getValue)
        {
        }

        public override IEnumerable<IRule<IValidationResult>> CreateRules()
        {
            yield return this.NotEmptyRule();
            yield return this.OnlyCharactersRule(
                character => char.IsLetterOrDigit(character) || AllowedSymbols.IndexOf(character) >= 0,
                "letters, digits and " + AllowedSymbols);
        }
    }
}

/*
 * Returns no rules at all, so the rules provider folds an empty answer set into the Default level
 * with no violations, whatever the text is.
 */
namespace Melrotra.Validation.Descriptors
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using bbv.Common.RuleEngine;

    /// <summary>
    ///   Any text is valid.
    /// </summary>
    public class EverythingAllowedDescriptor : StringValidationDescriptor
    {
        public EverythingAllowedDescriptor(Func<string> getValue)
            : base(getValue)
        {
        }

        public override IEnumerable<IRule<IValidationResult>> CreateRules()
        {
            return Enumerable.Empty<IRule<IValidationResult>>();
        }
    }
}

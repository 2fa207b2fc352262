/*
 * Checks a string sequence for repeats with one rule. The elements are grouped by plain string
 * equality, which is case sensitive, so Ann and ann do not clash.
 */
namespace Melrotra.Validation.Descriptors
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using bbv.Common.RuleEngine;

    /// <summary>
    ///   No element may occur twice; the elements are read through the given function at each
    ///   evaluation.
    /// </summary>
    public class UniqueElementsDescriptor : IDomValidationDescriptor
    {
        private readonly Func<IEnumerable<string>> getElements;

        public UniqueElementsDescriptor(Func<IEnumerable<string>> getElements)
        {
            this.getElements = getElements;
        }

        public IEnumerable<IRule<IValidationResult>> CreateRules()
        {
            // A failure runs GetDuplicates twice, once for the check and once for the message. For
            // example, a, b, a, a reports "a" once.
            yield return new Rule(
                this,
                () => !this.GetDuplicates().Any(),
                () => string.Format("These entries occur more than once: {0}.", string.Join(", ", this.GetDuplicates())));
        }

        private IEnumerable<string> GetDuplicates()
        {
            // Only groups with more than one member are kept, and each is reported once by its
            // key.
            return this.getElements().GroupBy(element => element).Where(group => group.Count() > 1).Select(group => group.Key);
        }
    }
}

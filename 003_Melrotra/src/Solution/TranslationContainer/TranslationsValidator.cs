/*
 * Checks the shared translations through the rule engine. The uniqueness descriptor on the
 * translations is evaluated, and its single result is returned in a list, which is the shape the
 * IValidator interface expects.
 */
using System.Collections.Generic;
using bbv.Common.RuleEngine;
using Melrotra.Localization.TranslationsBase;
using Melrotra.Validation;

namespace Melrotra.Solution.TranslationContainer
{
    public class TranslationsValidator : ITranslationsValidator, IValidator
    {
        private readonly IRuleEngine ruleEngine;
        private readonly ITranslations translations;

        public TranslationsValidator(IRuleEngine ruleEngine, ITranslations translations)
        {
            this.ruleEngine = ruleEngine;
            this.translations = translations;
        }

        public IList<IValidationResult> Validate()
        {
            // The descriptor is read from translations on every call, so it reflects the current
            // list.
            var validationResults = new List<IValidationResult>
                                        {
                                            ruleEngine.Evaluate(translations.UniqueTranslationsDescriptor)
                                        };

            return validationResults;
        }
    }
}

/*
 * Runs the rule engine over the ID and version descriptors of the shared solution settings and
 * returns both results.
 */
using System.Collections.Generic;
using bbv.Common.RuleEngine;
using Melrotra.Validation;

namespace Melrotra.Solution.SolutionSettingsContainer
{
    public class SolutionSettingsValidator : ISolutionSettingsValidator
    {
        private readonly IRuleEngine ruleEngine;
        private readonly ISolutionSettings solutionSettings;
        public SolutionSettingsValidator(IRuleEngine ruleEngine, ISolutionSettings solutionSettings)
        {
            this.ruleEngine = ruleEngine;
            this.solutionSettings = solutionSettings;
        }

        public IList<IValidationResult> Validate()
        {
            // The list always holds two entries in a fixed order, Id then Version, so callers can
            // match results by position.
            var validationResults = new List<IValidationResult>
            {
                ruleEngine.Evaluate<IRule<IValidationResult>, IValidationResult>(solutionSettings.IdValidationDescriptor),
                ruleEngine.Evaluate<IRule<IValidationResult>, IValidationResult>(solutionSettings.VersionValidationDescriptor)
            };
            return validationResults;
        }
    }
}

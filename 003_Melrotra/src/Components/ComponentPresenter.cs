/*
 * Turns rule-engine validation results into a level and text on each validated value, and into one
 * shared descriptor for the whole presenter. It raises an event whenever that shared descriptor
 * changes. Validate evaluates each pair's descriptor through the rule engine and hands the results
 * to EvaluateValidationResults. That method first updates every distinct validatable value, then
 * recomputes the overall level and violation reasons. The overall descriptor is one instance
 * created in the constructor and changed in place, so every subscriber receives the same object
 * each time. Subclasses supply Show and Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Appccelerate.Events;
using Appccelerate.Formatters;
using bbv.Common.RuleEngine;
using Melrotra.Validation;
using Melrotra.Validation.Descriptors;

namespace Melrotra.Components
{
    public abstract class ComponentPresenter : IComponentPresenter
    {
        /// <summary>
        /// Set only by the constructor that takes a rule engine, and Validate reads it, so
        /// subclasses that call Validate need that constructor.
        /// </summary>
        private readonly IRuleEngine ruleEngine;
        /// <summary>
        /// Last published overall state; DetermineMaxLevel compares new results against it to
        /// decide whether to raise the event.
        /// </summary>
        private readonly UiValidationDescriptor validationDescriptor;

        protected ComponentPresenter()
        {
            validationDescriptor = new UiValidationDescriptor();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the shared descriptor exists in both cases.
        /// </summary>
        protected ComponentPresenter(IRuleEngine ruleEngine) : this()
        {
            this.ruleEngine = ruleEngine;
        }

        public event EventHandler<EventArgs<UiValidationDescriptor>> OnValidationDescriptorChanged;

        /// <summary>
        /// Passes the shared descriptor instance itself, not a copy; the null check skips raising
        /// when nobody has subscribed.
        /// </summary>
        protected virtual void OnValidationLevelChanged(UiValidationDescriptor newValidationDescriptor)
        {
            if (OnValidationDescriptorChanged != null)
            {
                OnValidationDescriptorChanged(this, new EventArgs<UiValidationDescriptor>(newValidationDescriptor));
            }
        }

        protected void EvaluateValidationResults(IEnumerable<IValidationResult> validationResults, IEnumerable<ValidationPair> validationPairs)
        {
            // Values are updated before DetermineMaxLevel may raise the change event, so handlers
            // already see the current per-value state.
            PushValidationResultsToValidatableValues(validationPairs, validationResults);
            DetermineMaxLevel(validationPairs, validationResults);
        }

        protected void Validate(IEnumerable<ValidationPair> validationPairs)
        {
            // Yields one result per pair; ToList makes the rule engine run once, rather than again
            // on each of the later repeated enumerations.
            var validationResults = validationPairs.Select(validationPair => ruleEngine.Evaluate<IRule<IValidationResult>, IValidationResult>(validationPair.ValidationDescriptor)).ToList();
            EvaluateValidationResults(validationResults, validationPairs);
        }

        public abstract void Show();
        public abstract void Save();

        private static void PushValidationResultsToValidatableValues(IEnumerable<ValidationPair> validationPairs, IEnumerable<IValidationResult> validationResults)
        {
            // Distinct uses default equality, so pairs that share the same value object are
            // handled together.
            var validatableValues = validationPairs
                                            .Select(validationPair => validationPair.ValidatableValue)
                                            .Distinct();

            foreach (var validatableValue in validatableValues)
            {
                var localValidatableValue = validatableValue;
                var validationDescriptors = validationPairs
                    .Where(validationPair => validationPair.ValidatableValue == localValidatableValue)
                    .Select(validationPair => validationPair.ValidationDescriptor).ToList();

                // Results are matched by descriptor, so a value gathers the results of all its
                // pairs; with two results, the value gets the higher level and the reasons of
                // both.
                var fieldValidationResults =
                    validationResults
                    .Where(validationResult => validationDescriptors.Contains(validationResult.ValidationDescriptor)).ToList();

                var validationLevels = fieldValidationResults
                                            .Select(r => r.Level);

                // With no matching result, the value keeps its previous level and text instead of
                // being reset.
                if (validationLevels.Count() > 0)
                {
                    validatableValue.ValidationLevel =
                        validationLevels.Max();
                    // Every violation reason of every matching result is joined with
                    // Environment.NewLine, and duplicates are kept.
                    validatableValue.ValidationText = FormatHelper.ConvertToString(fieldValidationResults
                                                                                       .SelectMany(
                                                                                           fieldValidationResult =>
                                                                                           fieldValidationResult.
                                                                                               Violations,
                                                                                           (fieldValidationResult, violation) =>
                                                                                           violation.Reason),
                                                                                   Environment.NewLine);
                }
            }
        }

        /// <summary>
        /// Takes the maximum level over all results of these pairs, falling back to
        /// ValidationLevel.Default when there are none.
        /// </summary>
        private void DetermineMaxLevel(IEnumerable<ValidationPair> validationPairs, IEnumerable<IValidationResult> validationResults)
        {
            var validationDescriptors =
                validationPairs.Select(validationPair => validationPair.ValidationDescriptor);

            var relevantValidationResults =
                validationResults.Where(validationResult =>
                                        validationDescriptors.Contains(validationResult.ValidationDescriptor));

            var levels = relevantValidationResults
                                .Select(validationResult => validationResult.Level);

            // The set drops reasons repeated across pairs; SequenceEqual below compares in the
            // set's enumeration order, so the same reasons in another order count as a change.
            var violations = new HashSet<string>();
            foreach (var violation in relevantValidationResults.Where(x => x.Violations.Count > 0).SelectMany(relevantValidationResult => relevantValidationResult.Violations))
            {
                violations.Add(violation.Reason);
            }

            var maxLevel = levels.Count() > 0 ? levels.Max() : ValidationLevel.Default;
            // Raises the event only when the level or the reason list differs, so repeating a
            // validation with the same outcome stays silent.
            if (maxLevel != validationDescriptor.Level ||
                !validationDescriptor.Violations.SequenceEqual(violations))
            {
                validationDescriptor.Level = maxLevel;
                // Stores a new list, so later validations do not change what this descriptor holds
                // through the set.
                validationDescriptor.Violations = violations.ToList();
                OnValidationLevelChanged(validationDescriptor);
            }
        }
    }
}

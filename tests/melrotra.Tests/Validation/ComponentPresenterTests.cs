/*
 * Tests ComponentPresenter.Validate through a subclass that exposes it as Check. Three rule pairs
 * over two values are evaluated, each value collects the reasons of its failing rules, and
 * OnValidationDescriptorChanged fires only when the overall result changes.
 */
using System;
using System.Collections.Generic;
using bbv.Common.RuleEngine;
using Melrotra.Components;
using Melrotra.Validation;
using Melrotra.Validation.Descriptors;
using Xunit;

namespace Melrotra.Tests.Validation
{
    public class ComponentPresenterTests
    {
        [Fact]
        public void ValidationGivesEachValueItsReasonsAndRaisesTheWorstLevelOnlyOnChange()
        {
            var presenter = new ValidatingPresenter(new RuleEngine(new RulesProviderFinder()));
            var raised = new List<UiValidationDescriptor>();
            presenter.OnValidationDescriptorChanged += (sender, e) => raised.Add(e.Value);
            var name = new ValidatableValue<string> { Value = "a b" };
            var login = new ValidatableValue<string> { Value = "x" };
            var pairs = new[]
            {
                new ValidationPair(name, new NotEmptyOnlyAlphaNumericDescriptor(() => name.Value)),
                new ValidationPair(name, new UniqueElementsDescriptor(() => new[] { name.Value, "a b" })),
                new ValidationPair(login, new NotEmptyOnlyAllowedUsernameCharacterDescriptor(() => login.Value))
            };

            // Checking twice with unchanged values must raise the event once, which the single
            // entry asserted below shows.
            presenter.Check(pairs);
            presenter.Check(pairs);

            Assert.Equal(ValidationLevel.Error, name.ValidationLevel);
            // The reasons of one value are joined by Environment.NewLine in pair order.
            Assert.Equal("'a b' may only hold letters and digits." + Environment.NewLine + "These entries occur more than once: a b.", name.ValidationText);
            Assert.Equal(ValidationLevel.Default, login.ValidationLevel);
            Assert.Equal(ValidationLevel.Error, Assert.Single(raised).Level);
            Assert.Equal(2, raised[0].Violations.Count);

            // With "ab" the alphanumeric rule passes and the unique list becomes ab and a b, so
            // both failures clear and a second event is raised with no violations.
            name.Value = "ab";
            presenter.Check(pairs);

            Assert.Equal(ValidationLevel.Default, name.ValidationLevel);
            Assert.Equal(2, raised.Count);
            Assert.Empty(raised[1].Violations);
        }

        private class ValidatingPresenter : ComponentPresenter
        {
            public ValidatingPresenter(IRuleEngine ruleEngine)
                : base(ruleEngine)
            {
            }

            /// <summary>
            /// Exposes Validate to the test; Show and Save stay empty because the test never calls
            /// them.
            /// </summary>
            public void Check(IEnumerable<ValidationPair> validationPairs) => this.Validate(validationPairs);

            public override void Show()
            {
            }

            public override void Save()
            {
            }
        }
    }
}

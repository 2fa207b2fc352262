/*
 * Runs validation descriptors through a rule engine and checks each result's level and violations
 * against the expected validity. AssertValidity holds the three checks shared by every case, and
 * the uniqueness test also reads the reason text.
 */
using System.Linq;
using bbv.Common.RuleEngine;
using Melrotra.Validation;
using Melrotra.Validation.Descriptors;
using Xunit;

namespace Melrotra.Tests.Validation
{
    public class DescriptorTests
    {
        /// <summary>
        /// xUnit creates a new instance for each case, so every case gets its own engine.
        /// </summary>
        private readonly IRuleEngine ruleEngine = new RuleEngine(new RulesProviderFinder());

        [Theory]
        [InlineData("Ribbon2", true)]
        [InlineData("", false)]
        [InlineData("   ", false)]
        [InlineData("Ribbon_2", false)]
        [InlineData("Ribbon 2", false)]
        public void NotEmptyOnlyAlphaNumericAcceptsLettersAndDigitsOnly(string value, bool valid)
        {
            // The cases show that whitespace-only values, underscores and spaces are all rejected.
            this.AssertValidity(new NotEmptyOnlyAlphaNumericDescriptor(() => value), valid);
        }

        [Theory]
        [InlineData("DOMAIN\\first.last", true)]
        [InlineData("first-last@domain", true)]
        [InlineData("", false)]
        [InlineData("first last", false)]
        [InlineData("first/last", false)]
        public void NotEmptyOnlyAllowedUsernameCharacterAcceptsLoginNames(string value, bool valid)
        {
            this.AssertValidity(new NotEmptyOnlyAllowedUsernameCharacterDescriptor(() => value), valid);
        }

        [Theory]
        [InlineData("Save", true)]
        [InlineData("Save & Close", true)]
        [InlineData("<translate>Save</translate> all", true)]
        [InlineData("<translate qualifiedKey=\"Ribbon\" key=\"Save\" default=\"Save\" />", true)]
        [InlineData("<b>Save</b>", false)]
        [InlineData("<translate>Save", false)]
        [InlineData("<translate><b>Save</b></translate>", false)]
        public void OnlyTranslateXmlAcceptsTranslateMarkupOnly(string value, bool valid)
        {
            // Only closed translate elements with no tags inside them are accepted; a plain
            // ampersand passes.
            this.AssertValidity(new OnlyTranslateXmlDescriptor(() => value), valid);
        }

        [Fact]
        public void UniqueElementsNamesEveryDuplicateOfTheCurrentElements()
        {
            var names = new[] { "a", "b" }.ToList();
            // The lambda is read at each evaluation, so growing the list after the first check
            // changes the second result.
            var descriptor = new UniqueElementsDescriptor(() => names);
            this.AssertValidity(descriptor, true);

            // Now a and b occur twice and c once, so only a and b are named in the reason.
            names.AddRange(new[] { "a", "b", "c" });
            var result = this.ruleEngine.Evaluate(descriptor);

            Assert.Equal(ValidationLevel.Error, result.Level);
            Assert.Equal("These entries occur more than once: a, b.", result.Violations.Single().Reason);
        }

        [Fact]
        public void EverythingAllowedGivesOneResultWithoutViolations()
        {
            // Even a null value passes.
            this.AssertValidity(new EverythingAllowedDescriptor(() => null), true);
        }

        private void AssertValidity(IDomValidationDescriptor descriptor, bool valid)
        {
            // The explicit type arguments select the IRule<IValidationResult> evaluation, and the
            // result must point back at the same descriptor object.
            var result = this.ruleEngine.Evaluate<IRule<IValidationResult>, IValidationResult>(descriptor);

            Assert.Same(descriptor, result.ValidationDescriptor);
            Assert.Equal(valid ? ValidationLevel.Default : ValidationLevel.Error, result.Level);
            // Validity and an empty violation list must agree, so a valid result carries no
            // violations at all.
            Assert.Equal(valid, result.Violations.Count == 0);
        }
    }
}

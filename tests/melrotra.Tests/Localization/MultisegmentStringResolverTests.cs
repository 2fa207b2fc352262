/*
 * Checks how MultisegmentStringResolver replaces translate segments in a text and leaves
 * everything else alone. The constructor registers a translator with two ids on the shared
 * LocalizationDictionary singleton and sets its culture to en-US, so every test starts from that
 * culture, even after one changes it.
 */
using System.Collections.Generic;
using System.Globalization;
using Melrotra.Localization;
using Melrotra.Localization.Engine;
using Xunit;

namespace Melrotra.Tests.Localization
{
    public class MultisegmentStringResolverTests
    {
        /// <summary>
        /// The dictionary is a singleton, so its culture and translators are shared by every
        /// resolver and test.
        /// </summary>
        private readonly IMultisegmentStringResolver resolver = new MultisegmentStringResolver(LocalizationDictionary.Instance);

        public MultisegmentStringResolverTests()
        {
            // Toolbar.Save has en-US and de-DE texts; Dialog.Cancel has only en-US.
            LocalizationDictionary.Instance.RegisterTranslator(new StringTranslator(new Dictionary<string, IDictionary<CultureInfo, string>>
                {
                    { "Toolbar.Save", new Dictionary<CultureInfo, string> { { new CultureInfo("en-US"), "Save the file" }, { new CultureInfo("de-DE"), "Datei speichern" } } },
                    { "Dialog.Cancel", new Dictionary<CultureInfo, string> { { new CultureInfo("en-US"), "Stop" } } },
                }));
            LocalizationDictionary.Instance.Culture = new CultureInfo("en-US");
        }

        /// <summary>
        /// The first two cases cover the element and attribute forms, an unknown id giving itself
        /// and an unknown qualified key giving its default with the entity decoded; the rest are
        /// malformed markup (unclosed tag, mismatched case, bare ampersand, unterminated attribute)
        /// and come back unchanged.
        /// </summary>
        [Theory]
        [InlineData("Click <translate>Toolbar.Save</translate> or <translate qualifiedKey=\"Dialog.Cancel\" key=\"Cancel\" default=\"Cancel\" />.", "Click Save the file or Stop.")]
        [InlineData("<translate>No.Such.Id</translate> / <translate qualifiedKey=\"Dialog.Other\" key=\"Other\" default=\"Other &amp; more\" />", "No.Such.Id / Other & more")]
        [InlineData("a <translate>Toolbar.Save b", "a <translate>Toolbar.Save b")]
        [InlineData("<translate>Toolbar.Save</Translate> & <b>x</b>", "<translate>Toolbar.Save</Translate> & <b>x</b>")]
        [InlineData("<translate>A & B</translate>", "<translate>A & B</translate>")]
        [InlineData("<translate qualifiedKey=\"Toolbar.Save\" default=\"x />", "<translate qualifiedKey=\"Toolbar.Save\" default=\"x />")]
        public void ResolvesTranslateSegmentsAndLeavesTheRestAlone(string text, string expected)
        {
            Assert.Equal(expected, this.resolver.Resolve(text));
        }

        [Fact]
        public void ResolvesInTheGivenCultureOrAnotherOfItsLanguage()
        {
            // en-GB has no entry of its own, so the en-US text of the same language is used.
            LocalizationDictionary.Instance.Culture = new CultureInfo("en-GB");

            Assert.Equal("Save the file", this.resolver.Resolve("<translate>Toolbar.Save</translate>"));
            // A culture given to Resolve takes precedence over the dictionary's current one.
            Assert.Equal("Datei speichern", this.resolver.Resolve("<translate>Toolbar.Save</translate>", new CultureInfo("de-DE")));
            // No text exists in any French culture, so the id itself comes back.
            Assert.Equal("Toolbar.Save", this.resolver.Resolve("<translate>Toolbar.Save</translate>", new CultureInfo("fr-FR")));
        }

        [Fact]
        public void CreateTextGivesMarkupThatResolvesToTheDefault()
        {
            var text = MultisegmentStringResolver.CreateText("Components.DataEndPointMappings", "Data-end-point mapping");

            // The key is the part of the qualified key after the dot, and the default becomes an
            // attribute.
            Assert.Equal("<translate qualifiedKey=\"Components.DataEndPointMappings\" key=\"DataEndPointMappings\" default=\"Data-end-point mapping\" />", text);
            // Components.DataEndPointMappings has no translation, so the text resolves to its
            // default.
            Assert.Equal("Data-end-point mapping", this.resolver.Resolve(text));
        }
    }
}

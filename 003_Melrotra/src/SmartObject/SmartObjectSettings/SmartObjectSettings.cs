/*
 * Holds the smart-object's label translation, created through the translation factory and tagged
 * with the fixed Id Label, which the settings loader uses to find its TranslationSet in the
 * configuration.
 */
using Melrotra.Localization.TranslationsBase;

namespace Melrotra.SmartObject.SmartObjectSettings
{
    public class SmartObjectSettings : ISmartObjectSettings
    {
        public const string TranslationsElementName = "Tanslations";

        public const string LabelId = "Label";

        public SmartObjectSettings(ITranslationFactory translationFactory)
        {
            this.Label = translationFactory.CreateTranslationWithDefault();
            this.Label.Id = LabelId;
        }

        #region Public Properties

        public ITranslationWithDefault Label { get; set; }

        #endregion
    }
}

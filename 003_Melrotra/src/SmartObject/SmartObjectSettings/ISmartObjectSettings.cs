/*
 * Smart object settings, holding a translatable label that has a default value.
 */
using Melrotra.Localization.TranslationsBase;

namespace Melrotra.SmartObject.SmartObjectSettings
{
	public interface ISmartObjectSettings
	{
		ITranslationWithDefault Label { get; set; }
	}
}

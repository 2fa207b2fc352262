/*
 * Five theme-definition strings, for default, presentation, slide, object and smart object themes,
 * each wrapped in a validatable value; all are get-only on this interface.
 */
using Melrotra.Validation;

namespace Melrotra.Components.PowerPointThemeDefinition
{
    public interface IPowerPointThemeDefinitionViewModel
    {
        IValidatableValue<string> DefaultThemesDefinition { get; }

        IValidatableValue<string> PresentationThemesDefinition { get; }

        IValidatableValue<string> SlideThemesDefinition { get; }

        IValidatableValue<string> ObjectThemesDefinition { get; }

        IValidatableValue<string> SmartObjectThemesDefinition { get; }
    }
}

/*
 * Three on/off flags, one for each optional wizard step.
 */
namespace Melrotra.Components.WizardSteps
{
    public interface IWizardStepsViewModel
    {
        bool DocumentLanguage { get; set; }
        bool PersonalProfile { get; set; }
        bool AdditionalInformation { get; set; }
    }
}

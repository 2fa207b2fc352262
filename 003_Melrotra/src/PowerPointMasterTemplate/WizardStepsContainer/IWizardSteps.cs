/*
 * Three flags saying whether the document language, personal profile and additional information
 * wizard steps are used.
 */
namespace Melrotra.PowerPointMasterTemplate.WizardStepsContainer
{
	public interface IWizardSteps
	{
		bool DocumentLanguage { get; set; }

		bool PersonalProfile { get; set; }

		bool AdditionalInformation { get; set; }
	}
}

/*
 * Saves the wizard step flags; the implementation knows where they go.
 */
namespace Melrotra.PowerPointMasterTemplate.WizardStepsContainer
{
	public interface IWizardStepsSaver
	{
		void Save();
	}
}

/*
 * Loads the wizard step flags; the implementation supplies source and target.
 */
namespace Melrotra.PowerPointMasterTemplate.WizardStepsContainer
{
	public interface IWizardStepsLoader
	{
		void Load();
	}
}

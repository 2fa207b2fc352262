namespace Melrotra.Components.WizardSteps
{
    using Melrotra.PowerPointMasterTemplate.WizardStepsContainer;

    /// <summary>
    /// Shows the master template's wizard steps and writes their edits back into the one
    /// instance that the package's loader and saver share.
    /// </summary>
    public class WizardStepsPresenter : ComponentPresenter
    {
        private readonly IWizardSteps wizardSteps;
        private readonly IWizardStepsViewModel wizardStepsViewModel;
        private bool shown;

        public WizardStepsPresenter(IWizardSteps wizardSteps, IWizardStepsViewModel wizardStepsViewModel)
        {
            this.wizardSteps = wizardSteps;
            this.wizardStepsViewModel = wizardStepsViewModel;
        }

        /// <summary>
        /// The designer shows a component each time it is selected, so steps shown before first go
        /// into the wizard steps and keep their changes.
        /// </summary>
        public override void Show()
        {
            if (this.shown)
            {
                this.Save();
            }

            this.wizardStepsViewModel.DocumentLanguage = this.wizardSteps.DocumentLanguage;
            this.wizardStepsViewModel.PersonalProfile = this.wizardSteps.PersonalProfile;
            this.wizardStepsViewModel.AdditionalInformation = this.wizardSteps.AdditionalInformation;
            this.shown = true;
        }

        public override void Save()
        {
            this.wizardSteps.DocumentLanguage = this.wizardStepsViewModel.DocumentLanguage;
            this.wizardSteps.PersonalProfile = this.wizardStepsViewModel.PersonalProfile;
            this.wizardSteps.AdditionalInformation = this.wizardStepsViewModel.AdditionalInformation;
        }
    }
}

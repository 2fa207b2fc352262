/*
 * Three flags, one for each wizard step, are exposed with change notification.
 * WizardStepsPresenter copies them in from the master template's wizard steps on Show and copies
 * them back on Save.
 */
namespace Melrotra.Components.WizardSteps
{
    using Melrotra.PatternBase;

    /// <summary>
    /// Which wizard steps are shown. Each flag raises PropertyChanged, since the view is bound
    /// before the presenter fills them.
    /// </summary>
    public class WizardStepsViewModel : NotifyPropertyChangedImplementation, IWizardStepsViewModel
    {
        /// <summary>
        /// Each flag is false until the presenter's Show assigns it.
        /// </summary>
        private bool documentLanguage;
        private bool personalProfile;
        private bool additionalInformation;

        public bool DocumentLanguage
        {
            get
            {
                return this.documentLanguage;
            }

            set
            {
                this.documentLanguage = value;
                // The value is stored before the notification, so handlers read the new value.
                this.OnPropertyChanged(() => this.DocumentLanguage);
            }
        }

        public bool PersonalProfile
        {
            get
            {
                return this.personalProfile;
            }

            set
            {
                this.personalProfile = value;
                this.OnPropertyChanged(() => this.PersonalProfile);
            }
        }

        public bool AdditionalInformation
        {
            get
            {
                return this.additionalInformation;
            }

            set
            {
                this.additionalInformation = value;
                this.OnPropertyChanged(() => this.AdditionalInformation);
            }
        }
    }
}

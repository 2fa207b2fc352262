/*
 * Holds three flags that record which wizard steps the properties file enables, plus the XML
 * element names and ID attribute values the loader uses to find WizardStep elements. Each flag
 * corresponds to one fixed ID value.
 */
namespace Melrotra.PowerPointMasterTemplate.WizardStepsContainer
{
    public class WizardSteps: IWizardSteps
    {
        #region Constants

        internal const string WizardStepsNodeName = "WizardSteps";

        internal const string WizardStepNodeName = "WizardStep";

        internal const string WizardStepIdAttributeName = "ID";

        internal const string WizardStepDocumentLanguageId = "0";

        internal const string WizardStepPersonalProfileId = "1";

        internal const string WizardStepAdditionalInformationId = "4";

        #endregion

        #region Properties
        
        public bool DocumentLanguage { get; set; }

        public bool PersonalProfile { get; set; }

        public bool AdditionalInformation { get; set; }

        #endregion
    }
}

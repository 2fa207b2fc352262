/*
 * Sets the shared wizard step flags from the properties XML. It finds the WizardSteps element
 * directly below the properties root, and sets each flag to true when a WizardStep child with the
 * matching ID attribute exists and to false when it does not. If the WizardSteps element is
 * missing, it changes nothing.
 */
using System.Xml.Linq;
using System.Xml.XPath;

using Melrotra.Solution;

namespace Melrotra.PowerPointMasterTemplate.WizardStepsContainer
{
    public class WizardStepsLoader: IWizardStepsLoader
    {
        #region Private Fields

        /// <summary>
        /// The flags that Load updates. WizardStepsModule binds them as a singleton, so the values
        /// are shared.
        /// </summary>
        private readonly IWizardSteps wizardSteps;

        private readonly IPropertiesFile propertiesFile;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WizardStepsLoader"/> class.
        /// </summary>
        /// <param name="wizardSteps">The wizard steps.</param>
        /// <param name="propertiesFile">The properties file.</param>
        public WizardStepsLoader(IWizardSteps wizardSteps,
                                 IPropertiesFile propertiesFile)
        {
            this.wizardSteps = wizardSteps;
            this.propertiesFile = propertiesFile;
        }

        #endregion

        #region IWizardStepsLoader Members

        /// <summary>
        /// Loads this instance.
        /// </summary>
        public void Load()
        {
            // The path is relative to the document. With a root element named Root, for example,
            // it becomes Root/WizardSteps and matches only a WizardSteps child of that root.
            string path = string.Format("{0}/{1}",
                                        propertiesFile.PropertiesFileRootElementName,
                                        WizardSteps.WizardStepsNodeName);

            var wizardStepsElement = propertiesFile.PropertiesFile.XPathSelectElement(path);
            // When the element is absent, the three flags keep their earlier values instead of
            // becoming false.
            if (wizardStepsElement != null)
            {
                wizardSteps.DocumentLanguage =
                    WizardStepElementExists(wizardStepsElement, WizardSteps.WizardStepDocumentLanguageId);
                wizardSteps.PersonalProfile =
                    WizardStepElementExists(wizardStepsElement, WizardSteps.WizardStepPersonalProfileId);
                wizardSteps.AdditionalInformation =
                    WizardStepElementExists(wizardStepsElement, WizardSteps.WizardStepAdditionalInformationId);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Return <c>true</c> if the <c>WizardStep</c> element exists, otherwise return <c>false</c>
        /// </summary>
        /// <param name="wizardStepsElement">The wizard steps element.</param>
        /// <param name="id">The identifier.</param>
        private bool WizardStepElementExists(XNode wizardStepsElement, string id)
        {
            // For the id 1 this gives WizardStep[@ID='1'], which matches only a direct child of
            // the WizardSteps element. The id sits inside single quotes, and only the class
            // constants are passed in.
            var path = string.Format("{0}[@{1}='{2}']",
                                     WizardSteps.WizardStepNodeName,
                                     WizardSteps.WizardStepIdAttributeName,
                                     id);
            // Only the presence of the element counts; its content is not read.
            return wizardStepsElement.XPathSelectElement(path) != null;
        }

        #endregion
    }
}

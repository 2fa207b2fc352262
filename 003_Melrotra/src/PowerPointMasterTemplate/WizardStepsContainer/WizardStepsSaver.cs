/*
 * Writes the enabled wizard steps into a WizardSteps element under the properties file's root,
 * which it creates if missing or empties if present, adding one WizardStep with a fixed ID for
 * each enabled step.
 */
using System.Xml.Linq;
using System.Xml.XPath;
using Melrotra.Solution;

namespace Melrotra.PowerPointMasterTemplate.WizardStepsContainer
{
    public class WizardStepsSaver : IWizardStepsSaver
    {
        private readonly IWizardSteps wizardSteps;
        private readonly IPropertiesFile propertiesFile;

        public WizardStepsSaver(IWizardSteps wizardSteps, IPropertiesFile propertiesFile)
        {
            this.wizardSteps = wizardSteps;
            this.propertiesFile = propertiesFile;
        }

        public void Save()
        {
            var wizardStepsElement =
                propertiesFile.PropertiesFile.XPathSelectElement(string.Format("{0}/{1}", propertiesFile.PropertiesFileRootElementName,
                                                                        "WizardSteps"));
            if (wizardStepsElement == null)
            {
                wizardStepsElement = new XElement("WizardSteps");
                propertiesFile.PropertiesFile.Root.Add(wizardStepsElement);
            }
            else
            {
                // Clearing the old children means steps switched off since the last save
                // disappear. With only DocumentLanguage true, the result is a single WizardStep
                // with ID "0".
                wizardStepsElement.Nodes().Remove();
            }

            AddWizardStepNode(wizardSteps.DocumentLanguage, wizardStepsElement, "0");
            AddWizardStepNode(wizardSteps.PersonalProfile, wizardStepsElement, "1");
            AddWizardStepNode(wizardSteps.AdditionalInformation, wizardStepsElement, "4");
        }

        /// <summary>
        /// A false value adds nothing, so an absent ID is how a disabled step is recorded.
        /// </summary>
        private void AddWizardStepNode(bool wizardStepValue, XElement wizardStepsElement, string id)
        {
            if (!wizardStepValue) return;

            wizardStepsElement.Add(new XElement("WizardStep", new XAttribute("ID", id)));
        }
    }
}

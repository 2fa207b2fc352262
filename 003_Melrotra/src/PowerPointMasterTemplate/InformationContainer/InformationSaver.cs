/*
 * Writes the shared IInformation values back as attributes on the properties document's root
 * element, the reverse of InformationLoader. Only the in-memory document changes.
 */
using System.Xml.XPath;
using Melrotra.Solution;

namespace Melrotra.PowerPointMasterTemplate.InformationContainer
{
    public class InformationSaver : IInformationSaver
    {
        private readonly IInformation information;
        private readonly IPropertiesFile propertiesFile;

        public InformationSaver(IInformation information, IPropertiesFile propertiesFile)
        {
            this.information = information;
            this.propertiesFile = propertiesFile;
        }

        public void Save()
        {
            // Uses the same lookup as the loader: the root element is found only when its name
            // equals PropertiesFileRootElementName, and with no match nothing is written.
            var informationElement = propertiesFile.PropertiesFile.XPathSelectElement(propertiesFile.PropertiesFileRootElementName);
            if (informationElement != null)
            {
                // SetAttributeValue adds or replaces the attribute, and a null value removes it.
                // Clearing Manager to null therefore drops the Manager attribute rather than
                // writing an empty one.
                informationElement.SetAttributeValue(Information.DisplayNameAttributeName, information.DisplayName);
                informationElement.SetAttributeValue(Information.InfoAttributeName, information.Info);
                informationElement.SetAttributeValue(Information.TitleAttributeName, information.Title);
                informationElement.SetAttributeValue(Information.SubjectAttributeName, information.Subject);
                informationElement.SetAttributeValue(Information.AuthorAttributeName, information.Author);
                informationElement.SetAttributeValue(Information.ManagerAttributeName, information.Manager);
                informationElement.SetAttributeValue(Information.CompanyAttributeName, information.Company);
                informationElement.SetAttributeValue(Information.CategoryAttributeName, information.Category);
                informationElement.SetAttributeValue(Information.KeywordsAttributeName, information.Keywords);
                informationElement.SetAttributeValue(Information.CommentsAttributeName, information.Comments);
            }
        }
    }
}

/*
 * Copies the ten information attributes from the loaded properties document into the shared
 * IInformation object.
 */
using System.Xml.XPath;
using Melrotra.Solution;

namespace Melrotra.PowerPointMasterTemplate.InformationContainer
{
    public class InformationLoader : IInformationLoader
    {
        private readonly IInformation information;
        private readonly IPropertiesFile propertiesFile;

        public InformationLoader(IInformation information, IPropertiesFile propertiesFile)
        {
            this.information = information;
            this.propertiesFile = propertiesFile;
        }

        public void Load()
        {
            // XPathSelectElement evaluated on the document with just the root element name finds
            // the root element itself when the names match; otherwise it returns null.
            var informationElement = propertiesFile.PropertiesFile.XPathSelectElement(propertiesFile.PropertiesFileRootElementName);
            // With no matching element nothing is assigned, and the information object keeps the
            // values it had before.
            if (informationElement != null)
            {
                // Each property takes the attribute named by the matching constant in Information.
                // These pairings must stay aligned with InformationSaver so that a load after a
                // save returns the same values.
                information.DisplayName = informationElement.GetAttributeValueAsString(Information.DisplayNameAttributeName);
                information.Info = informationElement.GetAttributeValueAsString(Information.InfoAttributeName);
                information.Title = informationElement.GetAttributeValueAsString(Information.TitleAttributeName);
                information.Subject = informationElement.GetAttributeValueAsString(Information.SubjectAttributeName);
                information.Author = informationElement.GetAttributeValueAsString(Information.AuthorAttributeName);
                information.Manager = informationElement.GetAttributeValueAsString(Information.ManagerAttributeName);
                information.Company = informationElement.GetAttributeValueAsString(Information.CompanyAttributeName);
                information.Category = informationElement.GetAttributeValueAsString(Information.CategoryAttributeName);
                information.Keywords = informationElement.GetAttributeValueAsString(Information.KeywordsAttributeName);
                information.Comments = informationElement.GetAttributeValueAsString(Information.CommentsAttributeName);
            }
        }
    }
}

/*
 * Writes the current custom-field settings into the in-memory configuration document, under a
 * MasterProperties element. Save finds the master property whose IdName is CustomField. It then
 * makes sure MasterProperties exists and is empty, and adds one MasterProperty element with that
 * property's Id and a Fields list that GetFieldsElement builds from the shared custom-field
 * collection. Nothing is written to disk here.
 */
using System.Linq;
using System.Xml.Linq;
using Melrotra.Solution;
using Melrotra.Solution.MasterPropertyContainer;

namespace Melrotra.PowerPointMasterTemplate.CustomFieldsContainer
{
    public class CustomFieldsSaver : ICustomFieldsSaver
    {
        private readonly ICustomFields customFields;
        private readonly IModifiableConfigFile configFile;
        private readonly IMasterProperties masterProperties;

        public CustomFieldsSaver(ICustomFields customFields, IModifiableConfigFile configFile, IMasterProperties masterProperties)
        {
            this.customFields = customFields;
            this.configFile = configFile;
            this.masterProperties = masterProperties;
        }

        public void Save()
        {
            var templateMasterProperty = masterProperties.Where(masterProperty => masterProperty.IdName == "CustomField").FirstOrDefault();
            // Without a CustomField master property the loader reads no custom fields, so there is
            // nothing to write.
            if (templateMasterProperty == null)
            {
                return;
            }

            XElement configFileRootElement = configFile.ConfigFile.Root;
            XElement masterPropertiesElement = configFileRootElement.Element("MasterProperties");
            if (masterPropertiesElement == null)
            {
                masterPropertiesElement = new XElement("MasterProperties");
                configFileRootElement.Add(masterPropertiesElement);
            }
            else
            {
                // RemoveAll drops every child and attribute of the existing element, so after Save
                // it holds only the single MasterProperty added below.
                masterPropertiesElement.RemoveAll();
            }
            XElement customFieldElement = GetFieldsElement();
            masterPropertiesElement.Add(new XElement("MasterProperty", new XAttribute("Id", templateMasterProperty.Id), customFieldElement));
        }

        /// <summary>
        /// Builds one Field element per custom field, in collection order. For example, two fields
        /// give a Fields element with two Field children, and an empty collection gives an empty
        /// Fields element.
        /// </summary>
        private XElement GetFieldsElement()
        {
            XElement customFieldElement = new XElement("Fields");
            foreach (ICustomField customField in customFields.CustomFieldsCollection)
            {
                customFieldElement.Add(new XElement("Field", new XAttribute("Id", customField.Id),
                    new XAttribute("ShowField", customField.ShowCustomField)));
            }
            return customFieldElement;
        }

    }
}

/*
 * Fills the shared custom fields collection from the master property whose IdName is
 * "CustomField". Each of its field definitions is copied into a new CustomField from the factory.
 * Whether the field is shown is read from the modifiable configuration file. Load appends without
 * clearing the collection, so calling it twice leaves every field in it twice.
 */
using System.Linq;
using System.Xml.XPath;
using Melrotra.Common;
using Melrotra.Solution;
using Melrotra.Solution.MasterPropertyContainer;

namespace Melrotra.PowerPointMasterTemplate.CustomFieldsContainer
{
    public class CustomFieldsLoader : ICustomFieldsLoader
    {
        private readonly ICustomFields customFields;
        private readonly IMasterProperties masterProperties;
        private readonly IModifiableConfigFile configFile;
        private readonly ICustomFieldsFactory customFieldsFactory;

        public CustomFieldsLoader(ICustomFields customFields,
                                  IMasterProperties masterProperties,
                                  IModifiableConfigFile configFile,
                                  ICustomFieldsFactory customFieldsFactory)
        {
            this.customFields = customFields;
            this.masterProperties = masterProperties;
            this.configFile = configFile;
            this.customFieldsFactory = customFieldsFactory;
        }

        public void Load()
        {
            // Only the first match is used; if no master property has this IdName, Load adds
            // nothing.
            var customFieldsMasterProperty = masterProperties.Where(masterProperty => masterProperty.IdName == "CustomField").FirstOrDefault();
            if (customFieldsMasterProperty != null)
            {
                foreach (var customFieldsField in customFieldsMasterProperty.Fields)
                {
                    var newCustomField = customFieldsFactory.CreateCustomField();
                    newCustomField.Id = customFieldsField.Id;
                    newCustomField.IdName = customFieldsField.IdName;
                    newCustomField.Label = customFieldsField.Label;
                    // The show setting is looked up per field, keyed by both the master property
                    // Id and the field Id.
                    newCustomField.ShowCustomField = GetPropertiesFileShowCustomFieldSetting(customFieldsMasterProperty.Id, customFieldsField.Id);

                    customFields.CustomFieldsCollection.Add(newCustomField);
                }
            }
        }

        private bool GetPropertiesFileShowCustomFieldSetting(string masterPropertyId, string fieldId)
        {
            // For master property Id "7" and field Id "3", the query is
            // MasterProperties/MasterProperty[@Id='7']/Fields/Field[@Id='3'], evaluated from the
            // configuration root. The first matching element is used.
            var xElement = configFile.ConfigFile.Root.XPathSelectElement(string.Format("{0}/{1}[@{2}='{3}']/{4}/{5}[@{6}='{7}']",
                                                                                       CustomFields.MasterPropertiesElementName,
                                                                                       CustomFields.MasterPropertyElementName,
                                                                                       CustomFields.MasterPropertyIdAttributeName,
                                                                                       masterPropertyId,
                                                                                       CustomFields.FieldsElementName,
                                                                                       CustomFields.FieldElementName,
                                                                                       CustomFields.FieldIdAttributeName,
                                                                                       fieldId));
            if (xElement == null)
            {
                // A field with no entry in the configuration file is hidden.
                return false;
            }

            return xElement.GetAttributeValueAsBooleanDefaultFalse(CustomFields.FieldShowFieldAttributeName);
        }
    }
}

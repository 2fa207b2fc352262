/*
 * Holds the loaded custom fields in a list whose instance never changes. The constants are the
 * element and attribute names CustomFieldsLoader uses to find each field's ShowField setting in
 * the configuration file.
 */
using System.Collections.Generic;

namespace Melrotra.PowerPointMasterTemplate.CustomFieldsContainer
{
    public class CustomFields : ICustomFields 
    {
        public const string MasterPropertiesElementName = "MasterProperties";
        public const string MasterPropertyElementName = "MasterProperty";
        public const string MasterPropertyIdAttributeName = "Id";
        public const string FieldsElementName = "Fields";
        public const string FieldElementName = "Field";
        public const string FieldIdAttributeName = "Id";
        public const string FieldShowFieldAttributeName = "ShowField";

        public  CustomFields()
        {
            CustomFieldsCollection = new List<ICustomField>();
        }

        public IList<ICustomField> CustomFieldsCollection { get; private set; }
    }
}

/*
 * Field definition loader for custom-field data items. It reads the Field elements under the data
 * item's OawCustomFields definition in the solution file and appends each one as a
 * MasterPropertyField.
 */
using System.Xml.XPath;
using Melrotra.Common;

namespace Melrotra.Solution.MasterPropertyContainer.FieldDefinitionLoader
{
    public class CustomFieldsFieldDefinitionLoader : IFieldDefinitionLoader
    {
        private readonly ISolutionFile solutionFile;

        public CustomFieldsFieldDefinitionLoader(ISolutionFile solutionFile)
        {
            this.solutionFile = solutionFile;
        }

        public void Load(IMasterProperty masterProperty, IDataItem dataItem)
        {
            // For a data item with Id "42", the path is
            // DataDefinitionTable/DataItem[@uid='42']/Type/OawCustomFields/FD/Field; if nothing
            // matches, no fields are added.
            var xmlFields = solutionFile.File.XPathSelectElements(
                string.Format("{0}/{1}[@{2}='{3}']/{4}/{5}/FD/Field",
                              "DataDefinitionTable",
                              "DataItem",
                              "uid",
                              dataItem.Id,
                              "Type", 
                              "OawCustomFields"));
            foreach (var xmlField in xmlFields)
            {
                // Id, IdName and Label come from the UID, IDName and Label attributes whose names
                // are defined on MasterPropertyField.
                var masterPropertyField = new MasterPropertyField
                    {
                        Id = xmlField.GetAttributeValueAsString(MasterPropertyField.AttributeNameId),
                        IdName = xmlField.GetAttributeValueAsString(MasterPropertyField.AttributeNameIdName),
                        Label = xmlField.GetAttributeValueAsString(MasterPropertyField.AttributeNameLabel),
                    };
                masterProperty.Fields.Add(masterPropertyField);
            }
        }
    }
}

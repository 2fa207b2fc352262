/*
 * Base class for DataItemHandler that fills data item objects from DataItem XML elements. It reads
 * the uid attribute, the Label child and, under Type/{Name}, the Location elements and the
 * RepositoryUpdate attribute. Its constants are public or protected so the subclass builds its
 * queries from the same names.
 */
using System.Xml.Linq;
using Melrotra.Solution.DataItemContainer.RootConnector;
using Melrotra.Common;

namespace Melrotra.Solution.DataItemContainer
{
    public class DataItemReader
    {
        public const string TypeElementName = "Type";
        public const string DataItemElementName = "DataItem";
        public const string IdAttributeName = "uid";
        protected const string LocationElementName = "Location";
        private const string NameAttributeName = "Name";
        private const string LabelElementName = "Label";
        private readonly IDataItemFactory dataItemFactory;
        private readonly ILocationProvider locationProvider;

        protected DataItemReader(IDataItemFactory dataItemFactory, ILocationProvider locationProvider)
        {
            this.dataItemFactory = dataItemFactory;
            this.locationProvider = locationProvider;
        }

        /// <summary>
        /// Returns the Name attribute of the Type child, or an empty string when the node has no
        /// Type element.
        /// </summary>
        protected static string GetTypeNameFromDataItemNode(XElement dataItemNode)
        {
            string typeName = string.Empty;
            XElement typeNode = dataItemNode.Element(TypeElementName);
            if (typeNode != null)
            {
                typeName = typeNode.GetAttributeValueAsString(NameAttributeName);
            }
            return typeName;
        }

        protected IDataItem LoadDataItem(XElement dataItemNode)
        {
            IDataItem dataItem = this.dataItemFactory.CreateDataItem();
            this.LoadDataItemBase(dataItem, dataItemNode);
            return dataItem;
        }

        /// <summary>
        /// Fills an object that already exists, so plain items and chooser root items share this
        /// loading.
        /// </summary>
        protected void LoadDataItemBase(IDataItem dataItem, XElement dataItemNode)
        {
            string typeName = GetTypeNameFromDataItemNode(dataItemNode);
            dataItem.Id = dataItemNode.GetAttributeValueAsString(IdAttributeName);
            dataItem.Label = dataItemNode.GetChildElementValueAsString(LabelElementName);

            // When Type or its sub-element is absent, TypeName or the locations keep the values
            // the factory gave them.
            XElement typeNode = dataItemNode.Element(TypeElementName);
            if (typeNode != null)
            {
                dataItem.TypeName = typeName;
                // The locations sit under an element named after the type: for <Type
                // Name="OawXML"> they are read from Type/OawXML/Location.
                XElement locationSubTypeNode = typeNode.Element(typeName);
                if (locationSubTypeNode != null)
                {
                    var locationNodes = locationSubTypeNode.Elements(LocationElementName);
                    // The keys "0", "1", "2" and "Master" choose the repository, primary,
                    // alternative and master locations from the same Location list.
                    dataItem.RepositoryLocation = this.locationProvider.GetLocation(locationNodes, "0");
                    dataItem.PrimaryLocation = this.locationProvider.GetLocation(locationNodes, "1");
                    dataItem.AlternativeLocation = this.locationProvider.GetLocation(locationNodes, "2");
                    dataItem.MasterLocation = this.locationProvider.GetLocation(locationNodes, "Master");
                    dataItem.RepositoryUpdate = locationSubTypeNode.GetAttributeValueAsIntDefaultZero("RepositoryUpdate");
                }
            }
        }
    }
}

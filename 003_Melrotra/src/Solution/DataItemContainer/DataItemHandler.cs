/*
 * Queries the solution file's XML for DataItem elements and turns them into data item objects
 * using the loading methods inherited from DataItemReader. Chooser roots are selected by their
 * Type name and also get ShowIn flags. The other lookups search the DataDefinitionTable element,
 * either by uid attribute or by IDName child text, and the typed getters also require a given Type
 * name. Lookups that find nothing throw instead of returning null, and each call reads the XML
 * again and builds new objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using Appccelerate.Events;
using Melrotra.Solution.DataItemContainer.RootConnector;

namespace Melrotra.Solution.DataItemContainer
{
    public class DataItemHandler : DataItemReader, IDataItemHandler
    {
        private const string IdNameElementName = "IDName";
        private const string ShowInElementName = "ShowIn";
        private readonly IDataItemFactory dataItemFactory;
        private readonly ISolutionFile solutionFile;

        public DataItemHandler(IDataItemFactory dataItemFactory, ISolutionFile solutionFile, ILocationProvider locationProvider) : base(dataItemFactory, locationProvider)
        {
            this.dataItemFactory = dataItemFactory;
            this.solutionFile = solutionFile;
        }

        public IEnumerable<IChooserRootDataItem> GetChooserRootDataItemList()
        {
            IEnumerable<XElement> dataItemNodes = this.solutionFile.File.XPathSelectElements(
                string.Format("/*/{0}[Type/@Name=\"OawChooserRoot\"]", DataItemElementName));

            // Select is deferred: each enumeration of the result loads new ChooserRootDataItem
            // objects, and so do the filtered lists built on it below.
            return dataItemNodes.Select(this.LoadChooserRootDataItem);
        }

        public IEnumerable<IChooserRootDataItem> GetContentChooserPowerPointChooserRootDataItemList()
        {
            IEnumerable<IChooserRootDataItem> dataItems = this.GetChooserRootDataItemList();
            // Keeps only roots whose ShowInContentChooserPowerPoint flag is set. Roots without a
            // ShowIn element are always excluded.
            return dataItems.Where(dataItem => dataItem.ShowInContentChooserPowerPoint);
        }

        public IEnumerable<IChooserRootDataItem> GetPowerPointSmartObjectsChooserRootDataItemList()
        {
            IEnumerable<IChooserRootDataItem> dataItems = this.GetChooserRootDataItemList();
            return dataItems.Where(dataItem => dataItem.ShowInPowerPointSmartObjects);
        }

        /// <summary>
        /// The typed getters differ only in the Type name they require. An item with a matching
        /// IDName but another type causes an ArgumentException.
        /// </summary>
        public IDataItem GetShortcutDataItem(string idName)
        {
            return this.GetDataItem(idName, "OawShortcut");
        }

        public IDataItem GetDatabaseDataItem(string idName)
        {
            return this.GetDataItem(idName, "OawDatabase");
        }

        public IDataItem GetCommandBarsDataItem(string idName)
        {
            return this.GetDataItem(idName, "OawCommandBars");
        }

        public IDataItem GetXmlDataItem(string idName)
        {
            return this.GetDataItem(idName, "OawXML");
        }

        public IDataItem GetRibbonDataItem(string idName)
        {
            return this.GetDataItem(idName, "OawRibbon");
        }

        public IDataItem GetCommandBarsDotDataItem(string idName)
        {
            return this.GetDataItem(idName, "OawCommandBarsDot");
        }

        public IDataItem GetPropertiesDataItem(string idName)
        {
            return this.GetDataItem(idName, "OawProperties");
        }

        public IDataItem GetDataItemById(string id)
        {
            // Searches by the uid attribute rather than by IDName, and the type is not checked.
            XElement dataDefintionTable = this.solutionFile.File.Element("DataDefinitionTable");
            XElement dataItemNode = dataDefintionTable.Elements(DataItemElementName)
                .Where(dataItem => dataItem.Attribute(IdAttributeName).Value == id)
                .FirstOrDefault();

            // A missing id throws InvalidOperationException rather than returning null.
            if (dataItemNode == null)
            {
                throw new InvalidOperationException(string.Format("DataItemNode with the id {0} could not be found!", id));
            }

            return this.LoadDataItem(dataItemNode);
        }

        /// <summary>
        /// Compares the Name attribute of the Type element with the expected type and throws
        /// ArgumentException on a mismatch.
        /// </summary>
        private static void CheckDataItemType(string idName, XElement dataItemNode, string dataItemType)
        {
            if (dataItemNode.Element(TypeElementName).Attribute("Name").Value != dataItemType)
            {
                throw new System.ArgumentException(string.Format("The DataItem with the IdName '{0}' is not of type '{1}'!", idName, dataItemType));
            }
        }

        private IDataItem GetDataItem(string idName, string dataItemType)
        {
            XElement dataDefintionTable = this.solutionFile.File.Element("DataDefinitionTable");
            // Only the first DataItem with this IDName is considered. Suppose an OawXML item and
            // an OawRibbon item both use IDName "Main" and the XML one comes first:
            // GetRibbonDataItem("Main") then throws from CheckDataItemType instead of returning
            // the ribbon item.
            XElement dataItemNode = dataDefintionTable.Elements(DataItemElementName)
                .Where(dataItem => dataItem.Element(IdNameElementName).Value == idName)
                .FirstOrDefault();

            // No match throws InvalidOperationException, while a match of the wrong type throws
            // ArgumentException below.
            if (dataItemNode == null)
            {
                throw new InvalidOperationException(string.Format("DataItemNode {0} could not be found!", idName));
            }

            CheckDataItemType(idName, dataItemNode, dataItemType);
            return this.LoadDataItem(dataItemNode);
        }

        /// <summary>
        /// Loads the common fields through LoadDataItemBase, then reads the ShowIn element under
        /// Type/{typeName}. For type OawChooserRoot that path is Type/OawChooserRoot/ShowIn.
        /// </summary>
        private IChooserRootDataItem LoadChooserRootDataItem(XElement dataItemNode)
        {
            string typeName = DataItemReader.GetTypeNameFromDataItemNode(dataItemNode);
            IChooserRootDataItem dataItem = this.dataItemFactory.CreateChooserRootDataItem();
            this.LoadDataItemBase(dataItem, dataItemNode);
            var showInNode = dataItemNode.XPathSelectElement(string.Format("{0}/{1}/{2}", TypeElementName, typeName, ShowInElementName));

            // Without a ShowIn element every flag keeps its default of false. Otherwise each flag
            // comes from one attribute of that element.
            if (showInNode != null)
            {
                dataItem.ShowInContentChooserPowerPoint = showInNode.GetAttributeValueNumberAsBooleanDefaultFalse("CcPowerPoint");
                dataItem.ShowInPowerPointSmartObjects = showInNode.GetAttributeValueNumberAsBooleanDefaultFalse("PowerPointSmartObjects");
                dataItem.ShowInContentChooserWord = showInNode.GetAttributeValueNumberAsBooleanDefaultFalse("CcWord");

                dataItem.ShowInTemplateChooserPowerPointSmartContentManager = showInNode.GetAttributeValueNumberAsBooleanDefaultFalse("TcCmPowerPoint");
                dataItem.ShowInTemplateChooserWordSmartContentManager = showInNode.GetAttributeValueNumberAsBooleanDefaultFalse("TcCmWord");

                dataItem.ShowInTemplateChooserPowerPoint = showInNode.GetAttributeValueNumberAsBooleanDefaultFalse("TcPowerPoint");
                dataItem.ShowInTemplateChooserWordSmartTemplateManager = showInNode.GetAttributeValueNumberAsBooleanDefaultFalse("TcStmWord");
                dataItem.ShowInTemplateChooserTrayMenu = showInNode.GetAttributeValueNumberAsBooleanDefaultFalse("TcWindows");
                dataItem.ShowInTemplateChooserWord = showInNode.GetAttributeValueNumberAsBooleanDefaultFalse("TcWord");
            }
            return dataItem;
        }
    }
}

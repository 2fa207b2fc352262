namespace Melrotra.Solution
{
    using System.Xml.Linq;

    using Melrotra.Common;
    using Melrotra.Solution.DataItemContainer;

    /// <summary>
    /// The solution properties are loaded by the solution container.
    /// </summary>
    public class SolutionProperties : ISolutionProperties
    {
        private readonly IDataItemHandler dataItemHandler;
        private readonly IPropertiesDocumentReader propertiesDocumentReader;
        private readonly IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler;
        private XDocument solutionPropertiesDocument;

        /// <summary>
        /// Initializes a new instance of the <see cref="SolutionProperties" /> class.
        /// </summary>
        public SolutionProperties(IDataItemHandler dataItemHandler, IPropertiesDocumentReader propertiesDocumentReader, IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler)
        {
            this.dataItemHandler = dataItemHandler;
            this.propertiesDocumentReader = propertiesDocumentReader;
            this.xmlDocumentFromFileSystemHandler = xmlDocumentFromFileSystemHandler;
        }

        ///<summary>
        /// Loads the properties from the properties document
        ///</summary>
        public void Load()
        {
            // The properties document comes from the data item registered under the key
            // Properties, not from the solution file itself.
            IDataItem dataItem = this.dataItemHandler.GetPropertiesDataItem("Properties");
            
            this.solutionPropertiesDocument = this.xmlDocumentFromFileSystemHandler.Load(dataItem.PrimaryLocation.PathFromDataItemLocation);
        }

        /// <summary>
        /// The properties document, loaded on first use, when the solution file naming it is loaded.
        /// </summary>
        private XDocument SolutionPropertiesDocument
        {
            get
            {
                if (this.solutionPropertiesDocument == null)
                {
                    this.Load();
                }

                return this.solutionPropertiesDocument;
            }
        }

        /// <summary>
        /// Gets back the last selected language id of the document language
        /// </summary>
        /// <remarks>
        /// This information is stored to remember the last selected language.
        /// When the property does not exist in the solution file the default 
        /// language id of the document language is returned.
        /// </remarks>
        /// <returns>The last selected language id of the document language.</returns>
        public string GetLastSelectedDocumentLanguage()
        {
            // Whether a missing property yields a default or an empty value depends on the
            // properties document reader, not on this method.
            string propertyValue = this.propertiesDocumentReader.GetPropertyValue(this.SolutionPropertiesDocument, "Language.LastSelected");
            return propertyValue;
        }

        /// <summary>
        /// Gets the default language id of the document language
        /// </summary>
        /// <remarks>
        /// This information is stored to specify the language that should be pre-selected when no last
        /// selection has happened.
        /// </remarks>
        /// <returns>The default language id of the document language.</returns>
        public string GetDefaultDocumentLanguage()
        {
            // Same lookup as above, with the key DefaultDocumentLanguage.
            string propertyValue = this.propertiesDocumentReader.GetPropertyValue(this.SolutionPropertiesDocument, "DefaultDocumentLanguage");
            return propertyValue;
        }
    }
}

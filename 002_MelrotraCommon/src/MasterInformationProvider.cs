namespace Melrotra.Common
{
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Linq;
    using System.Xml.XPath;

    /// <summary>
    ///   Provides access to Master information.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Can also provide other data than location.")]
    public class MasterInformationProvider : IMasterInformationProvider
    {
        /// <summary>
        ///   The user properties document
        /// </summary>
        private readonly IUserPropertiesDocument userPropertiesDocument;

        /// <summary>
        ///   Initializes a new instance of the <see cref="MasterInformationProvider" /> class.
        /// </summary>
        /// <param name="userPropertiesDocument">The document for the user properties.</param>
        public MasterInformationProvider(IUserPropertiesDocument userPropertiesDocument)
        {
            this.userPropertiesDocument = userPropertiesDocument;
        }

        /// <summary>
        ///   Gets the element which contains the information about the path of the Master file.
        /// </summary>
        /// <returns>The element which contains the information about the path of the Master file</returns>
        public XElement GetMasterLocation()
        {
            // The path starts at the document node, so the root element must be Properties. It
            // returns the first matching Location, or null when the Solution.Master pair or its
            // Location is absent.
            return this.userPropertiesDocument.GetDocument().XPathSelectElement("./Properties/ValuePair[@Name='Solution.Master']/Location");
        }

        /// <summary>
        ///   Gets the element which contains the information about the path of the merger root connector folder.
        /// </summary>
        /// <returns>The element which contains the information about the path of the merger root connector folder</returns>
        public XElement GetMasterRootConnectors()
        {
            // Same lookup as GetMasterLocation, but for the RootConnectors child; null when
            // absent.
            return this.userPropertiesDocument.GetDocument().XPathSelectElement("./Properties/ValuePair[@Name='Solution.Master']/RootConnectors");
        }
    }
}

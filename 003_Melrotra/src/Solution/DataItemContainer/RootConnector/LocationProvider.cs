/*
 * Turns one location entry of a data item into an ILocation. GetLocation picks the location
 * element whose Type attribute matches the requested type. If that element has a RootConnector
 * child with a non-blank InheritsFrom, the work goes to the root connector of that name in the
 * solution file, and that connector's Type selects a reader through the factory. Any other entry
 * resolves its Path attribute through the solution path resolver and appends Filename. When the
 * named connector is missing, the SubPath is resolved as a plain path instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using Melrotra.Common;

namespace Melrotra.Solution.DataItemContainer.RootConnector
{
    public class LocationProvider : ILocationProvider
    {
        /// <summary>
        /// Used as an attribute name, both on each location element and on the solution file's
        /// RootConnector element, where it chooses the reader.
        /// </summary>
        private const string TypeElementName = "Type";
        private const string PathAttributeName = "Path";
        private const string FilenameAttributeName = "Filename";
        private const string RootConnectorElementName = "RootConnector";
        private const string InheritsFromAttributeName = "InheritsFrom";
        private const string SubPathElementName = "SubPath";

        private readonly IRootConnectorFactory rootConnectorFactory;
        private readonly ISolutionFilePathResolver solutionFilePathResolver;
        private readonly ISolutionFile solutionFile;
        private readonly ILegacyLogger logger;

        public LocationProvider(IRootConnectorFactory rootConnectorFactory, 
            ISolutionFilePathResolver solutionFilePathResolver, 
            ISolutionFile solutionFile,
            ILegacyLogger logger)
        {
            this.rootConnectorFactory = rootConnectorFactory;
            this.solutionFilePathResolver = solutionFilePathResolver;
            this.solutionFile = solutionFile;
            this.logger = logger;
        }

        public ILocation GetLocation(IEnumerable<XElement> locations, string type)
        {
            if (locations != null)
            {
                // Only the first match counts; later entries with the same Type are ignored.
                XElement locationElement = locations.Where(loc => loc.GetAttributeValueAsString(TypeElementName) == type).FirstOrDefault();

                if (locationElement != null)
                {
                    string pathValue = locationElement.GetAttributeValueAsString(PathAttributeName);
                    string filename = locationElement.GetAttributeValueAsString(FilenameAttributeName);

                    XElement rootConnectorNode = locationElement.Element(RootConnectorElementName);

                    // A RootConnector child with a blank or missing InheritsFrom only logs a
                    // warning and falls through to the plain Path handling below.
                    if (rootConnectorNode != null)
                    {
                        string inheritsFrom = rootConnectorNode.GetAttributeValueAsString(InheritsFromAttributeName);
                        if (!string.IsNullOrWhiteSpace(inheritsFrom))
                        {
                            string subPath = rootConnectorNode.GetChildElementValueAsString(SubPathElementName);

                            return GetLocationWithRootConnector(inheritsFrom, subPath, filename);
                        }

                        logger.Warn(string.Format("Root Connector Node has no {0} attribute.", InheritsFromAttributeName));
                    }

                    return GetLocationWithoutRootConnector(pathValue, filename);
                }
            }

            // Null input, or no element with the requested Type, yields a new Location with no
            // path set here.
            return new Location();
        }

        /// <summary>
        /// Example: Path '.\Data' with Filename 'a.xml' becomes the resolver's result for '.\Data'
        /// joined with 'a.xml' by Path.Combine; a blank Filename leaves the resolved folder as the
        /// path.
        /// </summary>
        private ILocation GetLocationWithoutRootConnector(string pathValue, string filename)
        {
            string path = solutionFilePathResolver.Resolve(pathValue);

            if (!string.IsNullOrEmpty(filename))
            {
                path = System.IO.Path.Combine(path, filename);
            }

            return new Location 
            {
                PathFromDataItemLocation = path 
            };
        }

        private ILocation GetLocationWithRootConnector(string inheritsFrom, string subPath, string filename)
        {
            // Looks for a RootConnector whose Name attribute equals inheritsFrom, inside the
            // RootConnectors element directly below the document's root element.
            string rootConnectorXPath = string.Format("/*/{0}/{1}[@{2}='{3}']", "RootConnectors", RootConnectorElementName, "Name", inheritsFrom);

            XElement rootConnectorsNode = solutionFile.File.XPathSelectElement(rootConnectorXPath);

            if (rootConnectorsNode != null)
            {
                string rootConnectorType = rootConnectorsNode.GetAttributeValueAsString(TypeElementName);

                IRootConnectorReader rootConnectorReader = rootConnectorFactory.GetRootConnectorReader(rootConnectorType);

                return rootConnectorReader.GetLocation(rootConnectorsNode, subPath, filename);
            }

            logger.Warn(string.Format("Root Connector {0} of location not found.", inheritsFrom));

            // With no such connector, the SubPath value serves as the path pattern, and the
            // location's own Path attribute is not consulted.
            return GetLocationWithoutRootConnector(subPath, filename);
        }
    }
}

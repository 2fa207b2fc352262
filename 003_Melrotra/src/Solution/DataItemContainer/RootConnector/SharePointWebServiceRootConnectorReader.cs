/*
 * Builds a SharePoint location from a RootConnector element. The site URL, list title,
 * major-version flag and optional authentication values are read from the element. A
 * slash-delimited path built from the sub-path and file is set only when the site URL is a
 * well-formed absolute URI.
 */
using System;
using System.Xml.Linq;
using Melrotra.Common;

namespace Melrotra.Solution.DataItemContainer.RootConnector
{
    public class SharePointWebServiceRootConnectorReader : IRootConnectorReader
    {
        public ILocation GetLocation(XElement rootConnectorsNode, string file)
        {
            // The two-argument form uses an empty sub-path, so its path is '/' followed by the
            // file.
            return GetLocation(rootConnectorsNode, string.Empty, file);
        }

        public ILocation GetLocation(XElement rootConnectorsNode, string subPath, string file)
        {
            // A blank file name makes a folder location; any other name makes a file location.
            ISharePointLocation result = string.IsNullOrWhiteSpace(file) ? (ISharePointLocation)new FolderSharePointLocation() : new FileSharePointLocation();

            result.SiteUrl = rootConnectorsNode.GetChildElementValueAsString("SiteUrl");
            result.SharePointList = rootConnectorsNode.GetChildElementValueAsString("ListTitle");
            result.SyncMajorVersionsOnly = rootConnectorsNode.GetChildElementValueAsBoolean("SyncMajorVersionsOnly", false);

            XElement authenticationElement = rootConnectorsNode.Element("Authentication");

            if (authenticationElement != null)
            {
                result.AuthenticationType = authenticationElement.GetAttributeValueAsString("Type").StringToEnum<RootConnectorConnectionAuthenticationType>();
                result.Username = authenticationElement.GetAttributeValueAsString("Username");
                result.Password = authenticationElement.GetAttributeValueAsString("Password");
            }

            // When the URL is missing or not absolute, PathFromDataItemLocation keeps whatever the
            // new object has.
            if (!string.IsNullOrWhiteSpace(result.SiteUrl) && Uri.IsWellFormedUriString(result.SiteUrl, UriKind.Absolute))
            {
                string path =GeneratePath(subPath, file);

                result.PathFromDataItemLocation = path;
            }

            return result;
        }

        /// <summary>
        /// Adds a leading and a trailing slash when absent, then appends the file: 'Docs' and
        /// 'a.docx' give '/Docs/a.docx', an empty sub-path gives '/a.docx', and a blank file leaves
        /// '/Docs/'.
        /// </summary>
        private static string GeneratePath(string subPath, string file)
        {
            if (!subPath.StartsWith("/"))
            {
                subPath = "/" + subPath;
            }
            if (!subPath.EndsWith("/"))
            {
                subPath += "/";
            }

            return subPath + file;
        }
    }
}

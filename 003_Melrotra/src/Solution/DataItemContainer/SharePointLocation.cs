/*
 * SharePoint location that combines the site URL, the list name and a relative path into one
 * absolute URI, and holds the connection settings. Unlike the base Location, it reports itself as
 * synchronizable.
 */
using Melrotra.Common.Crypt;
using Melrotra.Solution.DataItemContainer.RootConnector;
using System;

namespace Melrotra.Solution.DataItemContainer
{
    public abstract class SharePointLocation : Location, ISharePointLocation
    {
       private string password;

        /// <summary>
        /// New instances default to CookieContainer authentication, with empty strings for the URL,
        /// list, username and password.
        /// </summary>
        public SharePointLocation()
            : base()
        {
            this.SiteUrl = string.Empty;
            this.AuthenticationType = RootConnectorConnectionAuthenticationType.CookieContainer;
            this.Username = string.Empty;
            this.Password = string.Empty;
            this.SharePointList = string.Empty;
        }

        public Uri AbsoluteUrl
        {
            get
            {
                // AbsoluteUrl = SiteUrl + SharePointList + PathFromDataItemLocation
                Uri absoluteUrl = new Uri(AddEndingSlash(this.SiteUrl));
                // Each part must end in a slash before the next part is resolved against it, or
                // Uri resolution would replace the last segment. A leading slash would resolve
                // from the host root and drop the site path. For example, a site URL ending in
                // sites/a, list "/Docs" and path "/x/f.docx" give .../sites/a/Docs/x/f.docx.
                absoluteUrl = new Uri(absoluteUrl, RemovePrecedingAndAddEndingSlash(this.SharePointList));
                absoluteUrl = new Uri(absoluteUrl, RemovePrecedingSlash(this.PathFromDataItemLocation));
                return absoluteUrl;
            }
        }

        public string SiteUrl { get; set; }

        public string SharePointList { get; set; }

        public RootConnectorConnectionAuthenticationType AuthenticationType { get; set; }

        public string Username { get; set; }

        /// <summary>
        /// The setter stores the value unchanged, and the getter returns Encrypt.DecryptData of it.
        /// So the property is assigned the encrypted form and read back decrypted.
        /// </summary>
        public string Password
        {
            get
            {
                return Encrypt.DecryptData(this.password);
            }
            set
            {
                this.password = value;
            }
        }

        public bool SyncMajorVersionsOnly { get; set; }

        /// <summary>
        /// Overrides the base Location, which returns false, so SharePoint locations report
        /// themselves as synchronizable.
        /// </summary>
        public override bool Synchronizable
        {
            get { return true; }
        }

        private static string AddEndingSlash(string path)
        {
            if (!path.EndsWith("/"))
            {
                path += "/";
            }
            return path;
        }

        private static string RemovePrecedingSlash(string path)
        {
            if (path.StartsWith("/"))
            {
                path = path.Substring(1);
            }
            return path;
        }

        private static string RemovePrecedingAndAddEndingSlash(string path)
        {
            path = RemovePrecedingSlash(path);
            return AddEndingSlash(path);
        }
    }
}

/*
 * Makes sure the Word template holds the media part. It asks the reader for a part under the media
 * namespace, and only when none was loaded does it store a new, empty Media root under that same
 * namespace. A part that already exists is left as it is, content included.
 */
using System.Xml.Linq;
using Melrotra.Documents.DocumentStorage;

namespace Melrotra.Solution.WordMasterTemplate.MediaCustomXmlPart
{
    /// <summary>
    /// Gives the template the media custom XML part (root <c>Media</c>) that holds the media the
    /// media mappings put into documents.
    /// </summary>
    public class MediaCustomXmlPartWordMasterTemplateCreator : IMediaCustomXmlPartWordMasterTemplateCreator
    {
        /// <summary>
        /// The lookup and the stored root both use this namespace, so the part is found again only
        /// under it.
        /// </summary>
        public static readonly XNamespace MediaCustomXmlPartNamespace = "http://schemas.melrotra.com/Media";

        private readonly IDocumentCustomXmlPartReader documentCustomXmlPartReader;
        private readonly IDocumentCustomXmlPartWriter documentCustomXmlPartWriter;

        public MediaCustomXmlPartWordMasterTemplateCreator(IDocumentCustomXmlPartReader documentCustomXmlPartReader, IDocumentCustomXmlPartWriter documentCustomXmlPartWriter)
        {
            this.documentCustomXmlPartReader = documentCustomXmlPartReader;
            this.documentCustomXmlPartWriter = documentCustomXmlPartWriter;
        }

        public void CreateIfNotExisting()
        {
            // Only Loaded being false leads to a write, so calling this repeatedly stores at most
            // one part per run.
            if (!this.documentCustomXmlPartReader.Load(MediaCustomXmlPartNamespace).Loaded)
            {
                this.documentCustomXmlPartWriter.Store(new XElement(MediaCustomXmlPartNamespace + "Media"), MediaCustomXmlPartNamespace);
            }
        }
    }
}

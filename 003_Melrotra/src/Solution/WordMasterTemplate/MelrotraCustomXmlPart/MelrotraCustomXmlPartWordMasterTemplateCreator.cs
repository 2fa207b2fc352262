/*
 * Makes sure the Word template holds the melrotra part. It loads by namespace and, only when
 * nothing was loaded, stores a new, empty melrotra root under that namespace. An existing part
 * keeps its content, including any values the linked content controls rely on.
 */
using System.Xml.Linq;
using Melrotra.Documents.DocumentStorage;

namespace Melrotra.Solution.WordMasterTemplate.MelrotraCustomXmlPart
{
    /// <summary>
    /// Gives the template the melrotra custom XML part (root <c>melrotra</c>) that plain text content
    /// controls link to through <c>/ns:melrotra/ns:Name</c>.
    /// </summary>
    public class MelrotraCustomXmlPartWordMasterTemplateCreator : IMelrotraCustomXmlPartWordMasterTemplateCreator
    {
        /// <summary>
        /// The same namespace serves as the lookup key and as the root element's namespace, so both
        /// must agree for the part to be found again.
        /// </summary>
        public static readonly XNamespace MelrotraCustomXmlPartNamespace = "http://schemas.melrotra.com/CustomXMLPart";

        private readonly IDocumentCustomXmlPartReader documentCustomXmlPartReader;
        private readonly IDocumentCustomXmlPartWriter documentCustomXmlPartWriter;

        public MelrotraCustomXmlPartWordMasterTemplateCreator(IDocumentCustomXmlPartReader documentCustomXmlPartReader, IDocumentCustomXmlPartWriter documentCustomXmlPartWriter)
        {
            this.documentCustomXmlPartReader = documentCustomXmlPartReader;
            this.documentCustomXmlPartWriter = documentCustomXmlPartWriter;
        }

        public void CreateIfNotExisting()
        {
            if (!this.documentCustomXmlPartReader.Load(MelrotraCustomXmlPartNamespace).Loaded)
            {
                // XML names are case sensitive, so this lowercase root is what a path naming
                // melrotra expects.
                this.documentCustomXmlPartWriter.Store(new XElement(MelrotraCustomXmlPartNamespace + "melrotra"), MelrotraCustomXmlPartNamespace);
            }
        }
    }
}

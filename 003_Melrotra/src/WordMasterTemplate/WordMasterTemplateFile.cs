/*
 * Word-specific master template file: it holds an API document, exposes it through the generic
 * IOfficeFile interface and supplies the root element names for its properties XML and config XML.
 */
using System.Xml.Linq;
using Melrotra.Common;
using Melrotra.MasterTemplate;
using Melrotra.Office.Interface;
using Melrotra.Solution;
using Melrotra.Solution.Word.Api;

namespace Melrotra.WordMasterTemplate
{
	public class WordMasterTemplateFile : MasterTemplateFile<IApiDocument>, IMasterTemplateFile<IOfficeFile>, IConfigFile
	{
		public const string EmptyDocumentFileName = "Empty.doc";

		public WordMasterTemplateFile(IFileSystemHandler fileSystemHandler) : base(fileSystemHandler)
		{
		}

		public override string PropertiesFileRootElementName
		{
			get { return "TemplProps"; }
		}

		/// <summary>
		/// The root that <see cref="WordRootElementNameProvider"/> gives a new config.xml.
		/// </summary>
		public override string ConfigurationFileRootElementName
		{
			get { return "WordMasterTemplateConfiguration"; }
		}

		public new IOfficeFile OfficeDocument
		{
			get { return base.OfficeDocument; }
			// CastTo converts the incoming file to IApiDocument, so the base class always stores
			// the Word API document.
			set { base.OfficeDocument = value.CastTo<IApiDocument>(); }
		}

		/// <summary>
		/// Exposes the inherited config XML through IConfigFile; the module binds both config
		/// interfaces to one singleton, so this is the document ConfigurationSaver edits.
		/// </summary>
		public XDocument GetConfigFile()
		{
			return this.ConfigFile;
		}
	}
}

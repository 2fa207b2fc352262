/*
 * Writes the master template's in-memory configuration document to a file named config.xml inside
 * the template's temporary folder, through the injected file system handler.
 */
namespace Melrotra.WordMasterTemplate
{
  using System.IO;
  using Melrotra.Common;
  using Melrotra.MasterTemplate;
  using Melrotra.Solution.Word.Api;

  public class WordConfigurationFileSaver : IWordConfigurationFileSaver
  {
    private readonly IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler;

    public WordConfigurationFileSaver(IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler)
    {
      this.xmlDocumentFromFileSystemHandler = xmlDocumentFromFileSystemHandler;
    }

    public void SaveConfigurationFile(IMasterTemplateFile<IApiDocument> masterTemplateFile)
    {
      // The file name is fixed, so every save for a given template targets the same path.
      string configFilePath = Path.Combine(masterTemplateFile.TempFolderPath, "config.xml");
      this.xmlDocumentFromFileSystemHandler.Save(masterTemplateFile.ConfigFile, configFilePath);
    }
  }
}

using System.Xml.Linq;
using Melrotra.Common;

namespace Melrotra.Solution.Shortcut
{
  /// <summary>
  /// A shortcut is an XML file whose root has an optional Target element with a Filename attribute
  /// naming the target id.
  /// </summary>
  public class ShortcutFile : IShortcutFile
  {
    public const string ShortcutFileExtension = ".osc";
    private const string TargetElementName = "Target";
    private const string FilenameAttributeName = "Filename";

    private readonly IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler;
    private readonly IShortcutResolver shortcutResolver;
    private XDocument shortcutDocument;

    /// <summary>
    /// ctor
    /// </summary>
    public ShortcutFile(IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler, IShortcutResolver shortcutResolver)
    {
      this.xmlDocumentFromFileSystemHandler = xmlDocumentFromFileSystemHandler;
      this.shortcutResolver = shortcutResolver;            
    }

    /// <summary>
    /// Opens a <see cref="ShortcutFile" />.
    /// </summary>
    public void OpenFile(string path)
    {
      // OpenFile must run before the other members, which dereference the loaded document.
      shortcutDocument = xmlDocumentFromFileSystemHandler.Load(path);
    }

    /// <summary>
    /// Does the <see cref="ShortcutFile" /> have a target?
    /// </summary>
    public bool HasTargetPath()
    {
      return !(shortcutDocument.Root.Element(TargetElementName) == null);
    }

    /// <summary>
    /// Gets the id value of the <see cref="ShortcutFile" />.
    /// </summary>
    public string GetTargetValue()
    {
      // Throws if there is no Target element, so call HasTargetPath first.
      return shortcutDocument.Root.Element(TargetElementName).GetAttributeValueAsString(FilenameAttributeName);
    }

    /// <summary>
    /// Gets the complete path derived by resolving  by the id of <see cref="ShortcutFile" />.
    /// </summary>
    public string GetTargetPath()
    {
      // The stored value is an id rather than a path; the resolver turns it into the full target
      // path.
      return shortcutResolver.ResolveShortcutId(GetTargetValue());
    }
  }
}

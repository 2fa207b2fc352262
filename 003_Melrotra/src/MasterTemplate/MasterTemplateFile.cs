using Melrotra.Common;
using Melrotra.Office.Interface;
using Melrotra.Solution;

namespace Melrotra.MasterTemplate
{
    /// <summary>
    /// Base for master template files. Subclasses name the properties file root; the
    /// configuration root is MasterTemplateConfiguration unless a subclass names its own.
    /// </summary>
    public abstract class MasterTemplateFile<TDocument> : OfficeFileHolder<TDocument>, IMasterTemplateFile<TDocument>
        where TDocument : class, IOfficeFile
    {
        protected MasterTemplateFile(IFileSystemHandler fileSystemHandler)
            : base(fileSystemHandler)
        {
        }

        public abstract string PropertiesFileRootElementName { get; }

        public virtual string ConfigurationFileRootElementName { get { return "MasterTemplateConfiguration"; } }
    }
}

using Melrotra.Common;
using Melrotra.Office.Interface;
using Melrotra.Solution;

namespace Melrotra.MasterTemplate
{
    /// <summary>
    /// Base for master template files. Subclasses name the properties file root, while the
    /// configuration root is the same for all of them.
    /// </summary>
    public abstract class MasterTemplateFile<TDocument> : OfficeFileHolder<TDocument>, IMasterTemplateFile<TDocument>
        where TDocument : class, IOfficeFile
    {
        protected MasterTemplateFile(IFileSystemHandler fileSystemHandler)
            : base(fileSystemHandler)
        {
        }

        public abstract string PropertiesFileRootElementName { get; }

        public string ConfigurationFileRootElementName { get { return "MasterTemplateConfiguration"; } }
    }
}

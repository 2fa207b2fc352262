/*
 * Creates content item holders for master template, smart content and smart object files, each a
 * new instance sharing the injected file system handler. The caller owns each returned holder;
 * ContentItemsHandler disposes its smart content holder after inserting from it.
 */
using Melrotra.PowerPointMasterTemplate;
using Melrotra.PowerPointSmartContent;
using Melrotra.SmartObject;
using Melrotra.Common;


namespace Melrotra.Solution.PowerPoint.Controller
{
    public class PowerPointControllerFactory : IPowerPointControllerFactory
    {
        private readonly IFileSystemHandler fileSystemHandler;
        public PowerPointControllerFactory(IFileSystemHandler fileSystemHandler)
        {
            this.fileSystemHandler = fileSystemHandler;
        }

        public IContentItemsHolder CreateContentItemsHolderPowerPointMasterTemplateFile()
        {
            return new PowerPointMasterTemplateFile(this.fileSystemHandler);
        }

        public IContentItemsHolder CreateContentItemsHolderPowerPointSmartContentFile()
        {
            return new PowerPointSmartContentFile(this.fileSystemHandler);
        }

        public IContentItemsHolder CreateContentItemsHolderSmartObjectFile()
        {
            return new SmartObjectFile(this.fileSystemHandler);
        }
    }
}

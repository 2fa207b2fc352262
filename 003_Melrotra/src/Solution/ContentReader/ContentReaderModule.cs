/*
 * Ninject module that registers the content reader types. The extension strategy registry is bound
 * as one shared singleton; the readers, the factory, the properties searcher and the file
 * properties model are transient.
 */
using Ninject;
using Ninject.Modules;
using Melrotra.Solution.ContentReader.FilePropertiesReader;
using Melrotra.Solution.FileProperties;

namespace Melrotra.Solution.ContentReader
{
    public class ContentReaderModule: NinjectModule
    {
        public const string SmartContentFilePropertiesReaderName = "SmartContentFilePropertiesReader";
        public const string GenericFilePropertiesReaderName = "GenericFilePropertiesReader";

        public override void Load()
        {

            // Singleton scope means every component that receives the registry sees the same
            // extension registrations added through Add.
            Bind<IContentFileReaderStrategies>().To<ContentFileReaderStrategies>().InSingletonScope();
            Bind<ISmartContentFileReader>().To<SmartContentFileReader>().InTransientScope();
            Bind<IBasicContentFileReader>().To<BasicContentFileReader>().InTransientScope();
            Bind<IShortcutContentFileReader>().To<ShortcutContentFileReader>().InTransientScope();
            Bind<IContentReaderFactory>().To<ContentReaderFactory>().InTransientScope();
            // Both file properties reader bindings serve the same interface and differ only by
            // name, so requests name one of them, as ContentReaderFactory does.
            Bind<IFilePropertiesReader>().To<SmartContentFilePropertiesReader>().InTransientScope().Named(SmartContentFilePropertiesReaderName);
            Bind<IFilePropertiesReader>().To<DefaultFilePropertiesReader>().InTransientScope().Named(GenericFilePropertiesReaderName);
            
            Bind<IFilePropertiesSearcher>().To<FilePropertiesSearcher>().InTransientScope();
            
            Kernel.Bind<IFileProperties>().To<FileProperties.FileProperties>().InTransientScope();
        }
    }
}

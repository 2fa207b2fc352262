/*
 * Registers common services with Ninject so that asking for an interface yields the class bound to
 * it. Every binding here is transient, so each resolution gets a new instance and consumers share
 * no state through it. The one exception is the clipboard mind, which is a singleton. Load runs
 * when the kernel loads the module, which must happen before any of these services can be
 * resolved.
 */
namespace Melrotra.Common
{
    using Appccelerate.IO.Resources;
    using Clipboard;
    using Images;
    using Ninject.Modules;
    using Melrotra.IO.PathResolving;

    /// <summary>
    ///   Module which loads and wires Common Components.
    /// </summary>
    public class CommonModule : NinjectModule
    {
        /// <summary>
        ///   Loads this instance.
        /// </summary>
        public override void Load()
        {
            // Transient scope gives each consumer its own loader instance rather than one shared
            // across requests.
            this.Bind<IResourceLoader>().To<EmbeddedResourceLoader>().InTransientScope();
            this.Bind<IAsynchronousWorkerFactory>().To<AsynchronousWorkerFactory>().InTransientScope();
            this.Bind<ISolutionInformationProvider>().To<SolutionInformationProvider>().InTransientScope();
            this.Bind<IDefaultUserLanguageProvider>().To<DefaultUserLanguageProvider>().InTransientScope();
            this.Bind<IMasterInformationProvider>().To<MasterInformationProvider>().InTransientScope();
            this.Bind<IUserPropertiesDocument>().To<UserPropertiesDocument>().InTransientScope();

            this.Bind<IRegistryHandler>().To<RegistryHandler>().InTransientScope();
            this.Bind<IWindowHandler>().To<WindowHandler>().InTransientScope();
            this.Bind<IImageSourceLoader>().To<ImageSourceLoader>().InTransientScope();
            this.Bind<IImageHandler>().To<ImageHandler>().InTransientScope();
            this.Bind<IFileIconHandler>().To<FileIconHandler>().InTransientScope();
            this.Bind<IClipboardProvider>().To<ClipboardProvider>().InTransientScope();
            // One instance: the format a copy remembers is the one a later paste reads.
            this.Bind<IClipboardMind>().To<ClipboardMind>().InSingletonScope();
            this.Bind<IMessageBoxProvider>().To<MessageBoxProvider>().InTransientScope();
            this.Bind<IImageLoader>().To<ImageLoader>().InTransientScope();
            this.Bind<ILegacyPathResolver>().To<LegacyPathResolver>().InTransientScope();
            this.Bind<IPathShortcutResolver>().To<PathShortcutResolver>().InTransientScope();
            this.Bind<IArgumentSplitter>().To<ArgumentSplitter>().InTransientScope();
            this.Bind<IPropertiesDocumentReader>().To<PropertiesDocumentReader>().InTransientScope();
            this.Bind<ISpecialCharacterReplacer>().To<SpecialCharacterReplacer>().InTransientScope();
            // System is not imported here, so Environment names a type from this or an imported
            // namespace, not System.Environment, which is static and could not be bound.
            this.Bind<IEnvironment>().To<Environment>().InTransientScope();

            this.Bind<IEnvironmentFolder>().To<EnvironmentFolder>().InTransientScope();
            // Three bindings share ISpecialFolder, so consumers must request all of them, for
            // example as an enumerable. Asking Ninject for a single ISpecialFolder would find more
            // than one binding and fail.
            this.Bind<ISpecialFolder>().To<OneDriveFolder>().InTransientScope();
            this.Bind<ISpecialFolder>().To<MelrotraFolder>().InTransientScope();
            this.Bind<ISpecialFolder>().To<EnvironmentVariableFolder>().InTransientScope();
        }
    }
}

/*
 * Configures the dependency container for Word master templates. The loader and saver are
 * registered under names so they can be requested by name, and the helpers for template saving,
 * config saving and custom XML parts are transient.
 */
using Ninject.Infrastructure;
using Ninject.Modules;
using Melrotra.MasterTemplate;
using Melrotra.Office.Interface;
using Melrotra.Solution;
using Melrotra.Solution.Word.Api;
using Melrotra.WordMasterTemplate.WordMargins;
using Melrotra.Solution.WordMasterTemplate.Pictures;
using Ninject;
using Melrotra.Common;
using Melrotra.WordMasterTemplate.PaperSettings;
using IConfigurationFileLoader = Melrotra.Solution.IConfigurationFileLoader;

namespace Melrotra.WordMasterTemplate
{
	using Melrotra.Solution.Components.DataEndpointMapping.Mapping;
	using Melrotra.Solution.WordMasterTemplate.MediaCustomXmlPart;
	using Melrotra.Solution.WordMasterTemplate.MelrotraCustomXmlPart;

	/// <summary>
	/// Registers one file object for all the file interfaces and loads the modules for margins,
	/// pictures, paper and the data endpoint mappings.
	/// </summary>
	public class WordMasterTemplateModule : NinjectModule
	{
		/// <summary>
		/// The loader's name is public so callers can resolve the loader by it; the saver's name
		/// stays private.
		/// </summary>
		public const string WordMasterTemplateLoader = "WordMasterTemplateLoader";
		private const string WordMasterTemplateSaver = "WordMasterTemplateSaver";

		public override void Load()
		{
			// One Bind call for four interfaces with singleton scope gives a single file object
			// for all of them. The cast exposes the binding configuration so it can be reused
			// below.
			var fileBindingConfiguration = ((IHaveBindingConfiguration)this.Bind<IMelrotraFileBase, IMasterTemplateFile<IOfficeFile>, IMasterTemplateFile<IApiDocument>, IModifiableConfigFile>()
				.To<WordMasterTemplateFile>().InSingletonScope()).BindingConfiguration;
			// IConfigFile gets its own Binding built on that same configuration, so it shares the
			// singleton instead of creating a second file object.
			this.AddBinding(new Ninject.Planning.Bindings.Binding(typeof(IConfigFile), fileBindingConfiguration));

			// Supplies the root element name used for new config files.
			this.Bind<IConfigurationFileRootElementNameProvider>().To<WordRootElementNameProvider>();

			this.Bind<IMasterTemplateLoader>().To<WordMasterTemplateLoader>().InTransientScope().Named(WordMasterTemplateLoader);
			this.Bind<IMelrotraFileSaver>().To<WordMasterTemplateSaver>().InTransientScope().Named(WordMasterTemplateSaver);
			this.Bind<IWordTemplateDocumentSaver>().To<WordTemplateDocumentSaver>().InTransientScope();
			this.Bind<IWordConfigurationFileSaver>().To<WordConfigurationFileSaver>().InTransientScope();
			this.Bind<IMelrotraCustomXmlPartWordMasterTemplateCreator>().To<MelrotraCustomXmlPartWordMasterTemplateCreator>().InTransientScope();
			this.Bind<IMediaCustomXmlPartWordMasterTemplateCreator>().To<MediaCustomXmlPartWordMasterTemplateCreator>().InTransientScope();

			// The sub-modules are loaded through the kernel from inside Load, so their bindings
			// exist as soon as this module has loaded.
			this.Kernel.Load(new WordMarginsModule());
			this.Kernel.Load(new PicturesModule());
			this.Kernel.Load(new PaperModule());
			this.Kernel.Load(new DataEndpointMappingModule());
		}
	}
}

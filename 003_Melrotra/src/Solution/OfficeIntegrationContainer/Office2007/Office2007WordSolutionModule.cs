using Ninject.Syntax;
using Melrotra.Common;
using Melrotra.Solution;
using Melrotra.Solution.OfficeIntegrationContainer;
using Ninject;
using Ninject.Activation;
using Ninject.Modules;

namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
	/// <summary>
	/// Represents the Ninject config for the office integration container for the office 2007 word product.
	/// </summary>
	public class Office2007WordSolutionModule : OfficeModuleBase
	{
		#region Fields and Constants 

		/// <summary>
		/// The name of the office integration instance for the office 2007 word container.
		/// </summary>
		public const string OfficeIntegrationWord2007 = "office2007wordribbon";

		/// <summary>
		/// The name of the settings for the ribbon node tree navigated view model.
		/// </summary>
		public const string Office2007WordRibbonTreeNavigatedViewModelSettingsName = "topic://Office2007WordRibbonTreeNavigatedViewModelSettingsName";

		/// <summary>
		/// The name of the ribbon node for the tree navigated view model.
		/// </summary>
		private const string Office2007WordRibbonNodeTreeNavigatedViewModelSettingsName = "Office2007WordRibbon";

		/// <summary>
		/// The name of the folder containing the tabs and groups used for the respective office product.
		/// </summary>
		private const string OfficeIntegrationWordFolderName = "Word";

		#endregion 

		#region Public Methods 

		/// <summary>
		/// Loads the bindings.
		/// </summary>
		public override void Load()
		{
			// Only one command bars loader exists per name, so every resolution under the Word
			// 2007 name shares the same tab-building instance.
			Bind<ICommandBarsLoader>().To<CommandBarsLoader>().InSingletonScope().Named(OfficeIntegrationWord2007);
			// The Office 2007 command bar loader is chosen only when the requesting parent binding
			// carries the Word 2007 name; other products bind their own loader under their own
			// name.
			Bind<ICommandBarLoader>().To<CommandBar2007Loader>().WhenParentNamed(OfficeIntegrationWord2007).InTransientScope();

			// Load strategies and product helpers are registered under the same name, so the
			// translator, validator and loaders below resolve the Word 2007 variants.
			DefineLoadStrategyBindings(OfficeIntegrationWord2007);
			DefineOfficeProductSpecificBindings<Office2007LoaderHelper, Office2007SaverHelper>(OfficeIntegrationWord2007);
			// The folder name is passed by constructor parameter name, so renaming that parameter
			// in the translator breaks this binding at resolution time.
			Bind<IOfficeIntegrationTranslator>().To<Office2007RibbonTranslator>().InSingletonScope().Named(OfficeIntegrationWord2007).WithConstructorArgument("folderName", OfficeIntegrationWordFolderName);
			// Registration with the content storage happens on activation, so the loader becomes
			// known to storage only after it is first resolved.
			Bind<IOffice2007WordLoader>().To<Office2007WordLoader>()
				.InSingletonScope()
				.OnActivation(RegisterLoader);
			Bind<IOfficeIntegrationValidator>().To<OfficeIntegrationValidator>().InSingletonScope().Named(OfficeIntegrationWord2007);

			// Links the public settings topic to the ribbon node name used by the tree navigated
			// view model.
			SetTreeNavigatedViewModelSettings(Office2007WordRibbonTreeNavigatedViewModelSettingsName, Office2007WordRibbonNodeTreeNavigatedViewModelSettingsName);
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Registers the saver.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="saver">The saver.</param>
		protected override void RegisterSaver(IContext context, ISolutionContentSaver saver)
		{
			// The text is translation markup resolved at display time, not a literal caption.
			context.Kernel.Get<ISolutionContentStorageRegistrar>().RegisterSolutionContentSaver(new SolutionContentSaverDescriptor
			{
				Saver = saver,
				Text = "<translate>SavingOfficeWordRibbon</translate>",
				ImageSource = "/melrotra.Solution;component/Components/OfficeIntegration/Office2010/Images/word_default_32.png"
			});
		}

		/// <summary>
		/// Registers the loader.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="loader">The loader.</param>
		protected override void RegisterLoader(IContext context, ISolutionContentLoader loader)
		{
			// Uses the same image as the saver; only the translation key differs.
			context.Kernel.Get<ISolutionContentStorageRegistrar>().RegisterSolutionContentLoader(new SolutionContentLoaderDescriptor
				{
				Loader = loader,
				Text = "<translate>LoadingOfficeWordRibbon</translate>",
				ImageSource = "/melrotra.Solution;component/Components/OfficeIntegration/Office2010/Images/word_default_32.png"
			});
		}

		#endregion
	}
}

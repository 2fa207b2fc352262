/*
 * Registers the Office 2007 factory, the tab translator and one save strategy for each Office 2007
 * command type with Ninject. Every binding here is transient, so each resolution yields a new
 * object.
 */
using Ninject.Modules;
using Melrotra.Solution.OfficeIntegrationContainer.Office2007;

namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
	/// <summary>
	/// Represents the Ninject config for the Office 2007 products.
	/// </summary>
	public class Office2007SolutionModule : NinjectModule
	{
		#region Load

		/// <summary>
		/// Loads the module into the kernel.
		/// </summary>
		public override void Load()
		{
			Bind<IOffice2007Factory>().To<Office2007Factory>().InTransientScope();
			Bind<IOffice2007TabTranslator>().To<Office2007TabTranslator>().InTransientScope();

			// Runs after the factory and translator bindings, within the same module load.
			CreateSaveStrategyBindings();
		}

		private void CreateSaveStrategyBindings()
		{
			// Each save strategy carries CommandName metadata equal to the simple name of the
			// command class it saves. For example, typeof(Office2007Button).Name gives
			// "Office2007Button". Because typeof is used, renaming a command class changes its key
			// with it, and a caller that selects a strategy by this metadata must use the same
			// name.
			Bind<ISaveStrategy>().To<TabSaveStrategy>().InTransientScope().WithMetadata("CommandName", typeof(Office2007Tab).Name);
			Bind<ISaveStrategy>().To<GroupSaveStrategy>().InTransientScope().WithMetadata("CommandName", typeof(Office2007Group).Name);
			Bind<ISaveStrategy>().To<OfficeGroupSaveStrategy>().InTransientScope().WithMetadata("CommandName", typeof(Office2007OfficeGroup).Name);
			Bind<ISaveStrategy>().To<OfficeControlSaveStrategy>().InTransientScope().WithMetadata("CommandName", typeof(Office2007OfficeControl).Name);
			Bind<ISaveStrategy>().To<ButtonSaveStrategy>().InTransientScope().WithMetadata("CommandName", typeof(Office2007Button).Name);
			Bind<ISaveStrategy>().To<MenuSaveStrategy>().InTransientScope().WithMetadata("CommandName", typeof(Office2007Menu).Name);
			Bind<ISaveStrategy>().To<DynamicMenuSaveStrategy>().InTransientScope().WithMetadata("CommandName", typeof(Office2007DynamicMenu).Name);
			Bind<ISaveStrategy>().To<GallerySaveStrategy>().InTransientScope().WithMetadata("CommandName", typeof(Office2007Gallery).Name);
		}

		#endregion
	}
}

/*
 * Binds the ribbon provider, ribbon factory and validation-pairs factory in transient scope, so
 * each resolve gets a new instance. It then loads the tree-helper and Office 2007 editing modules
 * into the same kernel.
 */
using Ninject;
using Ninject.Modules;
using Melrotra.Components.OfficeIntegration;
using Melrotra.Components.OfficeIntegration.Office2007;
using Melrotra.Components.Tree;

namespace Melrotra.Components
{
	public class ComponentModule : NinjectModule
	{
		public override void Load()
		{
			Bind<IRibbonProvider>().To<DefaultRibbonProvider>().InTransientScope();
			Bind<IRibbonFactory>().To<RibbonFactory>().InTransientScope();
			Bind<IValidationPairsCreatorFactory>().To<ValidationPairsCreatorFactory>().InTransientScope();
			Kernel.Load(new TreeHelperModule());
			Kernel.Load(new Office2007EditingModule());
		}
	}
}

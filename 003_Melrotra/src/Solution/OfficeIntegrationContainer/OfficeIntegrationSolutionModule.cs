using Ninject.Modules;
using Melrotra.Solution.OfficeIntegrationContainer;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
	/// <summary>
	/// Represents the Ninject configuration for the office integration container.
	/// </summary>
	public class OfficeIntegrationSolutionModule : NinjectModule
	{
		#region Load

		/// <summary>
		/// Loads the module into the kernel.
		/// </summary>
		public override void Load()
		{
			// A new factory and strategy factory per request.
			Bind<IValidatorFactory>().To<OfficeValidatorFactory>().InTransientScope();
			Bind<ILoadSaveStrategyFactory>().To<LoadSaveStrategyFactory>().InTransientScope();
		}

		#endregion
	}
}

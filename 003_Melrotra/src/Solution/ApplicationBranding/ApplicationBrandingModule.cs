/*
 * Binds the branding data and its loader as singletons. When the loader is first activated, it is
 * registered with the solution content storage registrar. The registration carries a translatable
 * caption and an icon. Because the loader is a singleton, this registration happens once per
 * kernel.
 */
using Ninject;
using Ninject.Activation;
using Ninject.Modules;

namespace Melrotra.Solution.ApplicationBranding
{
	public class ApplicationBrandingModule : NinjectModule
	{
		public override void Load()
		{
			Bind<IApplicationBranding>().To<ApplicationBranding>().InSingletonScope();
			Bind<IApplicationBrandingLoader>().To<ApplicationBrandingLoader>().InSingletonScope().OnActivation(RegisterLoader);
		}

		/// <summary>
		/// Ninject passes the newly activated loader, which is registered together with its display
		/// text and image.
		/// </summary>
		private static void RegisterLoader(IContext context, ISolutionContentLoader loader)
		{
			var registrar = context.Kernel.Get<ISolutionContentStorageRegistrar>();
			registrar.RegisterSolutionContentLoader(new SolutionContentLoaderDescriptor
			{
				Loader = loader,
				Text = "<translate qualifiedKey=\"SolutionContentLoader.LoadingApplicationBranding\" key=\"LoadingApplicationBranding\" default=\"Loading application branding\" />",
				ImageSource = "/melrotra.Solution;component/Components/SolutionSettings/Images/preferences_default_32.png"
			});
		}
	}
}

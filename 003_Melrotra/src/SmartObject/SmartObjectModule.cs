/*
 * Registers the smart-object services with Ninject. One SmartObjectFile singleton serves every
 * file-related interface, while the loader, saver and factory are created fresh per request. The
 * settings module is loaded alongside.
 */
using Ninject;
using Ninject.Infrastructure;
using Ninject.Modules;

using Melrotra.Solution;
using Melrotra.SmartObject.SmartObjectSettings;

namespace Melrotra.SmartObject
{
    public class SmartObjectModule : NinjectModule
    {
        #region Public Methods and Operators

        public override void Load()
        {
            // Casting to IHaveBindingConfiguration exposes the binding configuration, so the two
            // extra bindings below can reuse it and thereby resolve to the same singleton
            // instance.
            var binding = ((IHaveBindingConfiguration)this.Bind<IMelrotraFileBase, ISmartObjectFile, IContentItemsHolder, IModifiableConfigFile>().To<SmartObjectFile>().InSingletonScope()).BindingConfiguration;

            this.AddBinding(new Ninject.Planning.Bindings.Binding(typeof(IConfigurationFileRootElementNameProvider), binding));
            this.AddBinding(new Ninject.Planning.Bindings.Binding(typeof(IPropertiesFile), binding));

            this.Kernel.Bind<ISmartObjectLoader>().To<SmartObjectLoader>().InTransientScope();
            this.Kernel.Bind<IMelrotraFileSaver>().To<SmartObjectSaver>().InTransientScope();
            this.Kernel.Bind<ISmartObjectFactory>().To<SmartObjectFactory>().InTransientScope();

            // The settings the loader and saver read and write.
            this.Kernel.Load(new SmartObjectSettingsModule());
        }

        #endregion
    }
}

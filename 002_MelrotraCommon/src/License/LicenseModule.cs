namespace Melrotra.Common.License
{
    using Ninject.Modules;

    /// <summary>
    ///   Module which loads and wires License Module Components.
    /// </summary>
    public class LicenseModule : NinjectModule
    {
        /// <summary>
        ///   Loads this instance.
        /// </summary>
        public override void Load()
        {
            // Transient: every resolution gets a new handler, which rereads the license files on
            // first use.
            this.Bind<ILicenseHandler>().To<LicenseHandler>().InTransientScope();
            this.Bind<ILicenseFileLoader>().To<LicenseFileLoader>().InTransientScope();
        }
    }
}

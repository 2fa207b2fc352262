/*
 * Registers the shortcut file, factory and resolver with Ninject in transient scope, so each
 * request gets a new instance.
 */
using Ninject.Modules;

namespace Melrotra.Solution.Shortcut
{
    public class ShortcutModule : NinjectModule
    {
        #region Public Methods and Operators

        public override void Load()
        {
            this.Bind<IShortcutFile>().To<ShortcutFile>().InTransientScope();
            this.Bind<IShortcutFactory>().To<ShortcutFactory>().InTransientScope();
            this.Bind<IShortcutResolver>().To<ShortcutResolver>().InTransientScope();
        }

        #endregion
    }
}

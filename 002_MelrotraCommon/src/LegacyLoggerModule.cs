/*
 * Ninject module binding ILegacyLogger to NLogLogger, with a new instance per request.
 */
using Ninject.Modules;
using Ninject.Syntax;

namespace Melrotra.Common
{
    public class LegacyLoggerModule : NinjectModule
    {
        public override void Load()
        {
            Bind<ILegacyLogger>().To<NLogLogger>().InTransientScope();
        }
    }
}

namespace Melrotra.Common
{
    using Ninject.Activation;
    using Ninject.Modules;
    using NLog;

    /// <summary>
    ///   Module which loads and wires Logger Module Components.
    /// </summary>
    public class LoggerModule : NinjectModule
    {
        /// <summary>
        ///   Loads this instance.
        /// </summary>
        public override void Load()
        {
            // NLogLogger receives a Logger from the provider below, named after the class that
            // asked for ILegacyLogger.
            this.Bind<ILegacyLogger>().To<NLogLogger>().InTransientScope();
            this.Bind<Logger>().ToProvider<LoggerProvider>().InTransientScope();
        }

        /// <summary>
        ///   Provides a Logger instance.
        /// </summary>
        private class LoggerProvider : Provider<Logger>
        {
            /// <summary>
            ///   Creates the instance.
            /// </summary>
            /// <param name="context">The context.</param>
            /// <returns>
            ///   Returns a instance of
            ///   <see cref="Logger" />
            ///   .
            /// </returns>
            protected override Logger CreateInstance(IContext context)
            {
                // Walks two requests up. Logger is requested by NLogLogger, whose own request came
                // from the consuming class, and that class's full name becomes the logger name.
                return LogManager.GetLogger(IsInjectedIntoAnInstance(context) ? context.Request.ParentRequest.ParentContext.Plan.Type.FullName : "default");
            }

            /// <summary>
            ///   Determines whether [is injected into a dependency] [the specified context].
            /// </summary>
            /// <param name="context">The Context.</param>
            /// <returns><c>true</c> if [is injected into a dependency] [the specified context]; otherwise, <c>false</c>.</returns>
            private static bool IsInjectedIntoAnInstance(IContext context)
            {
                // Resolving Logger or ILegacyLogger directly from the kernel leaves no parent
                // context, which yields the "default" logger.
                return context.Request.ParentRequest != null && !(context.Request.ParentRequest.ParentContext == null);
            }
        }
    }
}

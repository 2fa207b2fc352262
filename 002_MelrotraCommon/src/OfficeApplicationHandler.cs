namespace Melrotra.Common
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    ///   Starts one office application instance per program id and keeps it until disposal, where
    ///   the derived handler decides how to shut it down.
    /// </summary>
    public abstract class OfficeApplicationHandler : IOfficeApplicationHandler
    {
        protected OfficeApplicationHandler(ILegacyLogger logger)
        {
            this.Logger = logger;
            this.ActiveApplications = new Dictionary<string, object>();
        }

        protected ILegacyLogger Logger { get; private set; }

        protected IDictionary<string, object> ActiveApplications { get; private set; }

        public T GetOfficeApplication<T>(string progId)
        {
            object application;
            if (!this.ActiveApplications.TryGetValue(progId, out application))
            {
                application = Activator.CreateInstance(Type.GetTypeFromProgID(progId, true));
                this.ActiveApplications.Add(progId, application);
                this.Logger.ComOperation("Com-Object created: " + progId);
            }

            return (T)application;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected abstract void Dispose(bool disposing);
    }
}

// Plain stand-in for the Office add-in connection interface (Extensibility): the host calls an
// add-in's connect class through it.
using System;

namespace Extensibility
{
    /// <summary>
    /// How the host loaded the add-in.
    /// </summary>
    public enum ext_ConnectMode
    {
        ext_cm_AfterStartup = 0,
        ext_cm_Startup = 1,
        ext_cm_External = 2,
        ext_cm_CommandLine = 3
    }

    /// <summary>
    /// Why the host unloads the add-in.
    /// </summary>
    public enum ext_DisconnectMode
    {
        ext_dm_HostShutdown = 0,
        ext_dm_UserClosed = 1
    }

    /// <summary>
    /// The calls a host makes on an add-in from loading to unloading it.
    /// </summary>
    public interface IDTExtensibility2
    {
        void OnConnection(object Application, ext_ConnectMode ConnectMode, object AddInInst, ref Array custom);

        void OnDisconnection(ext_DisconnectMode RemoveMode, ref Array custom);

        void OnAddInsUpdate(ref Array custom);

        void OnStartupComplete(ref Array custom);

        void OnBeginShutdown(ref Array custom);
    }
}

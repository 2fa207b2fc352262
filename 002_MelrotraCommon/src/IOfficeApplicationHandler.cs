namespace Melrotra.Common
{
    using System;

    /// <summary>
    ///   Hands out the office application instances and shuts down those it started.
    /// </summary>
    public interface IOfficeApplicationHandler : IDisposable
    {
        T GetOfficeApplication<T>(string progId);
    }
}

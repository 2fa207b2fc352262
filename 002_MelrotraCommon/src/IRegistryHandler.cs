namespace Melrotra.Common
{
    /// <summary>
    ///   Reads values from the registry.
    /// </summary>
    public interface IRegistryHandler
    {
        string GetCurrentUserValue(string keyPath, string valueName);
    }
}

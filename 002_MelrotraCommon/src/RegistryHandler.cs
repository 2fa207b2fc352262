namespace Melrotra.Common
{
    using Microsoft.Win32;

    public class RegistryHandler : IRegistryHandler
    {
        /// <summary>
        /// Returns null when the key or the value does not exist.
        /// </summary>
        public string GetCurrentUserValue(string keyPath, string valueName)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(keyPath))
            {
                return key == null ? null : key.GetValue(valueName) as string;
            }
        }
    }
}

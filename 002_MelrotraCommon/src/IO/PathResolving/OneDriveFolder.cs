/*
 * Resolves the OneDrive shortcut from a per-user registry value and serves as one ISpecialFolder
 * that EnvironmentFolder can try in order. Any other name, or a missing or empty value, yields not
 * resolved, so the search moves on to the next folder.
 */
namespace Melrotra.IO.PathResolving
{
    using System;
    using Melrotra.Common;

    /// <summary>
    ///   Resolves %OneDrive%: the folder the OneDrive client registered for the current user.
    /// </summary>
    public class OneDriveFolder : ISpecialFolder
    {
        private const string ShortcutName = "OneDrive";

        private readonly IRegistryHandler registryHandler;

        public OneDriveFolder(IRegistryHandler registryHandler)
        {
            this.registryHandler = registryHandler;
        }

        public ResolveShortcutResult Resolve(string shortcut)
        {
            // The comparison ignores case, so both %onedrive% and %OneDrive% reach the registry
            // read.
            if (!string.Equals(shortcut, ShortcutName, StringComparison.OrdinalIgnoreCase))
            {
                return ResolveShortcutResult.CreateNotResolved();
            }

            var folder = this.registryHandler.GetCurrentUserValue(@"Software\Microsoft\OneDrive", "UserFolder");

            // RegistryHandler returns null for a missing key or value, and this line treats null
            // the same as an empty string.
            return string.IsNullOrEmpty(folder) ? ResolveShortcutResult.CreateNotResolved() : ResolveShortcutResult.CreateResolved(folder);
        }
    }
}

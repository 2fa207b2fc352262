namespace Melrotra.IO.PathResolving
{
    using System;
    using System.IO;

    /// <summary>
    ///   Resolves %melrotra%: the folder named by the environment variable MELROTRA, else the
    ///   melrotra folder in the user's application data.
    /// </summary>
    public class MelrotraFolder : ISpecialFolder
    {
        private const string ShortcutName = "melrotra";

        public ResolveShortcutResult Resolve(string shortcut)
        {
            if (!string.Equals(shortcut, ShortcutName, StringComparison.OrdinalIgnoreCase))
            {
                return ResolveShortcutResult.CreateNotResolved();
            }

            var folder = Environment.GetEnvironmentVariable("MELROTRA");
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ShortcutName);
            }

            return ResolveShortcutResult.CreateResolved(folder);
        }
    }
}

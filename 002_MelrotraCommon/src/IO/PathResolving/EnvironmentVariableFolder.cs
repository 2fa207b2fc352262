namespace Melrotra.IO.PathResolving
{
    using System;

    /// <summary>
    ///   Resolves an environment variable, else a name of <see cref="Environment.SpecialFolder" />,
    ///   e.g. %temp% or %MyDocuments%.
    /// </summary>
    public class EnvironmentVariableFolder : ISpecialFolder
    {
        public ResolveShortcutResult Resolve(string shortcut)
        {
            var folder = Environment.GetEnvironmentVariable(shortcut);

            Environment.SpecialFolder specialFolder;
            if (string.IsNullOrEmpty(folder) && Enum.TryParse(shortcut, true, out specialFolder))
            {
                folder = Environment.GetFolderPath(specialFolder);
            }

            return string.IsNullOrEmpty(folder) ? ResolveShortcutResult.CreateNotResolved() : ResolveShortcutResult.CreateResolved(folder);
        }
    }
}

namespace Melrotra.Common
{
    using System.IO;
    using Melrotra.IO.PathResolving;

    /// <summary>
    ///   Expands the shortcuts, e.g. %melrotra%\Licenses, and turns the backslashes into the
    ///   separator of the running system.
    /// </summary>
    public class LegacyPathResolver : ILegacyPathResolver
    {
        private readonly IPathShortcutResolver pathShortcutResolver;

        public LegacyPathResolver(IPathShortcutResolver pathShortcutResolver)
        {
            this.pathShortcutResolver = pathShortcutResolver;
        }

        public string Resolve(string legacyPath)
        {
            return this.pathShortcutResolver.Resolve(legacyPath).Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}

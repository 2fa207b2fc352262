/*
 * Carries whether a shortcut resolved and, if it did, the folder it resolved to. The two factories
 * are the only way to build one.
 */
namespace Melrotra.IO.PathResolving
{
    /// <summary>
    ///   The outcome of resolving a path shortcut such as %melrotra%.
    /// </summary>
    public class ResolveShortcutResult
    {
        private ResolveShortcutResult(bool resolved, string resolvedShortcut)
        {
            this.Resolved = resolved;
            this.ResolvedShortcut = resolvedShortcut;
        }

        public bool Resolved { get; private set; }

        /// <summary>
        /// Null when not resolved; in that case PathShortcutResolver keeps the original %name% text
        /// instead of reading this value.
        /// </summary>
        public string ResolvedShortcut { get; private set; }

        public static ResolveShortcutResult CreateResolved(string resolvedShortcut)
        {
            return new ResolveShortcutResult(true, resolvedShortcut);
        }

        public static ResolveShortcutResult CreateNotResolved()
        {
            return new ResolveShortcutResult(false, null);
        }
    }
}

/*
 * Maps a shortcut id, or a target folder name, to a resolved string.
 */
namespace Melrotra.Solution.Shortcut
{
    public interface IShortcutResolver
    {
        string ResolveShortcutId(string shortcutId);
        string ResolveFolder(string targetFoldername);
    }
}

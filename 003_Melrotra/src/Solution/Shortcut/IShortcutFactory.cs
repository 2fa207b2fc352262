/*
 * Creates IShortcutFile instances for reading shortcut files.
 */
namespace Melrotra.Solution.Shortcut
{
    public interface IShortcutFactory
    {
        IShortcutFile CreateShortcutFile();
    }
}

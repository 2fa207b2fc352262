/*
 * Reads a shortcut opened by its path and reports its target value and target path.
 */
namespace Melrotra.Solution.Shortcut
{
    public interface IShortcutFile
    {
        void OpenFile(string path);
        bool HasTargetPath();
        string GetTargetValue();
        string GetTargetPath();
    }
}

namespace Melrotra.IO.PathResolving
{
    /// <summary>
    ///   A folder that a shortcut name stands for.
    /// </summary>
    public interface ISpecialFolder
    {
        ResolveShortcutResult Resolve(string shortcut);
    }
}

namespace Melrotra.IO.PathResolving
{
    /// <summary>
    ///   Expands the %shortcut% parts of a path.
    /// </summary>
    public interface IPathShortcutResolver
    {
        string Resolve(string path);
    }
}

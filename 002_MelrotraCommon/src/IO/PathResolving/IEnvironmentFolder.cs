namespace Melrotra.IO.PathResolving
{
    /// <summary>
    ///   Finds the folder a shortcut name stands for.
    /// </summary>
    public interface IEnvironmentFolder
    {
        ResolveShortcutResult GetPath(string folder);
    }
}

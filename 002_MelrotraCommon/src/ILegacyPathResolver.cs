namespace Melrotra.Common
{
    /// <summary>
    ///   Resolves a path written in the legacy notation: %shortcut% parts and backslashes.
    /// </summary>
    public interface ILegacyPathResolver
    {
        string Resolve(string legacyPath);
    }
}

namespace Melrotra.IO.PathResolving
{
    using System.Text.RegularExpressions;

    /// <summary>
    ///   Replaces each %name% by the folder it stands for; a name no folder resolves stays as it is.
    /// </summary>
    public class PathShortcutResolver : IPathShortcutResolver
    {
        private static readonly Regex ShortcutPattern = new Regex("%([^%]+)%");

        private readonly IEnvironmentFolder environmentFolder;

        public PathShortcutResolver(IEnvironmentFolder environmentFolder)
        {
            this.environmentFolder = environmentFolder;
        }

        public string Resolve(string path)
        {
            return ShortcutPattern.Replace(
                path,
                match =>
                {
                    var result = this.environmentFolder.GetPath(match.Groups[1].Value);
                    return result.Resolved ? result.ResolvedShortcut : match.Value;
                });
        }
    }
}

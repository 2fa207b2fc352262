namespace Melrotra.IO.PathResolving
{
    using System.Collections.Generic;

    /// <summary>
    ///   Asks the special folders in their binding order; the first that resolves the name wins.
    /// </summary>
    public class EnvironmentFolder : IEnvironmentFolder
    {
        private readonly IEnumerable<ISpecialFolder> specialFolders;

        public EnvironmentFolder(IEnumerable<ISpecialFolder> specialFolders)
        {
            this.specialFolders = specialFolders;
        }

        public ResolveShortcutResult GetPath(string folder)
        {
            foreach (var specialFolder in this.specialFolders)
            {
                var result = specialFolder.Resolve(folder);
                if (result.Resolved)
                {
                    return result;
                }
            }

            return ResolveShortcutResult.CreateNotResolved();
        }
    }
}

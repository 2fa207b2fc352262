using Ninject;
using Ninject.Syntax;

namespace Melrotra.Solution.Shortcut
{
  public class ShortcutFactory : IShortcutFactory
  {
    private readonly IResolutionRoot resolutionRoot;

    /// <summary>
    /// ctor
    /// </summary>
    public ShortcutFactory(IResolutionRoot resolutionRoot)
    {
      this.resolutionRoot = resolutionRoot;
    }

    /// <summary>
    /// Creates a new <see cref="IShortcutFile" />
    /// </summary>
    public IShortcutFile CreateShortcutFile()
    {
      // Resolved through the container so every call gets a ShortcutFile with its dependencies
      // injected.
      return resolutionRoot.Get<IShortcutFile>();
    }
  }
}

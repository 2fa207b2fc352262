namespace Melrotra.Solution.ApplicationBranding
{
    /// <summary>
    /// Loads the application branding of the solution.
    /// </summary>
    public interface IApplicationBrandingLoader : ISolutionContentLoader
    {
    }
}

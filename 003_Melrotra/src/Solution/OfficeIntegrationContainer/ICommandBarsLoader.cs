namespace Melrotra.Solution.OfficeIntegrationContainer
{
    /// <summary>
    /// Loads the Word command bars file into the Office integration.
    /// </summary>
    public interface ICommandBarsLoader : ISolutionContentLoader
    {
    }
}

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    /// <summary>
    /// Loads the ribbon of one Office product from the solution file.
    /// </summary>
    public interface IOfficeIntegrationLoader : ISolutionContentLoader
    {
    }
}

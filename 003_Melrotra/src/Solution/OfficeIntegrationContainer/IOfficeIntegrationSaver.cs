namespace Melrotra.Solution.OfficeIntegrationContainer
{
    /// <summary>
    /// Writes the ribbon of one Office product into the solution file.
    /// </summary>
    public interface IOfficeIntegrationSaver : ISolutionContentSaver
    {
    }
}

namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    /// <summary>
    /// Loads the PowerPoint ribbon: from the solution file once converted, else from the OWP ribbon.
    /// </summary>
    public interface IOffice2007PowerPointLoader : ISolutionContentLoader
    {
    }
}

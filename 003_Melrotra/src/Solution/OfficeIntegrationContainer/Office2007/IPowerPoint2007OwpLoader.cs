namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    /// <summary>
    /// Loads the PowerPoint ribbon kept in the solution's PowerPoint/Ribbon element.
    /// </summary>
    public interface IPowerPoint2007OwpLoader : ISolutionContentLoader
    {
    }
}

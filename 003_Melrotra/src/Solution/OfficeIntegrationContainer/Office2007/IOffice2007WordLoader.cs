namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    /// <summary>
    /// Loads the Word ribbon: from the solution file once converted, else from the command bars.
    /// </summary>
    public interface IOffice2007WordLoader : ISolutionContentLoader
    {
    }
}

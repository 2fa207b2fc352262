namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    /// <summary>
    /// An Office 2007 ribbon group.
    /// </summary>
    public interface IOffice2007Group : IOfficeIntegrationGroup, IOfficeIntegrationCommandContainer, IOfficeIntegrationCommand
    {
    }
}

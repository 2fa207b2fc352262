/*
 * A tab that holds child commands plus an InsertBeforeMso reference for placing it among built-in
 * tabs.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    public interface IOffice2007Tab : IOfficeIntegrationTab , IOfficeIntegrationCommandContainer, IOfficeIntegrationCommand
    {
        string InsertBeforeMso { get; set; }
    }
}

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    /// <summary>
    /// A menu whose entries the command fills at run time.
    /// </summary>
    public interface IOfficeIntegrationDynamicMenu : IOfficeIntegrationCommand, IOfficeIntegrationCommandDefinition
    {
    }
}

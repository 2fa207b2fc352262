namespace Melrotra.Solution.OfficeIntegrationContainer
{
    /// <summary>
    /// A button that runs a command.
    /// </summary>
    public interface IOfficeIntegrationButton : IOfficeIntegrationCommand, IOfficeIntegrationCommandDefinition
    {
    }
}

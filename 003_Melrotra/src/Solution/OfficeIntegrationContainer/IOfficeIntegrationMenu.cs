namespace Melrotra.Solution.OfficeIntegrationContainer
{
    /// <summary>
    /// A menu; its children are the menu entries.
    /// </summary>
    public interface IOfficeIntegrationMenu : IOfficeIntegrationCommandContainer
    {
    }
}

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    /// <summary>
    /// A ribbon tab; its children are groups.
    /// </summary>
    public interface IOfficeIntegrationTab : IOfficeIntegrationCommandContainer
    {
    }
}

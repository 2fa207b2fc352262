namespace Melrotra.Solution.OfficeIntegrationContainer
{
    /// <summary>
    /// A group of a ribbon tab; its children are the controls.
    /// </summary>
    public interface IOfficeIntegrationGroup : IOfficeIntegrationCommandContainer
    {
    }
}

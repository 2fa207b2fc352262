namespace Melrotra.Solution.OfficeIntegrationContainer
{
    /// <summary>
    /// Built-in Office group, identified by IdMso.
    /// </summary>
    public interface IOfficeIntegrationOfficeGroup : IOfficeIntegrationCommand
    {
        /// <summary>
        /// Id of the built-in Office item.
        /// </summary>
        string IdMso { get; set; }
    }
}

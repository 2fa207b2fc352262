namespace Melrotra.Solution.OfficeIntegrationContainer
{

    /// <summary>
    /// As of the provided Assembly by Microsoft this is an abstract class. Since we can't really tell
    /// the difference between the two Assemblies we decided to use the normal type.
    /// </summary>
    public interface IOfficeIntegrationOfficeControl : IOfficeIntegrationOfficeGroup, IOfficeIntegrationCommand
    {
       /// <summary>
       /// Size of the control as text.
       /// </summary>
       string Size { get; set; }
    }
}

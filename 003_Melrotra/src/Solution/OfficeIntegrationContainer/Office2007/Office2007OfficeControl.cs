/*
 * Declares two command types for built-in Office items identified by IdMso; the control form adds
 * a Size on top of the group.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    public class Office2007OfficeGroup : OfficeIntegrationCommand, IOfficeIntegrationOfficeGroup
    {
        public string IdMso { get; set; }
    }

    public class Office2007OfficeControl : Office2007OfficeGroup, IOfficeIntegrationOfficeControl
    {
        public string Size { get; set; }
    }
}

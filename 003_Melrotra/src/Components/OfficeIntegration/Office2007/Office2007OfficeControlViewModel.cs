using System;

namespace Melrotra.Components.OfficeIntegration.Office2007
{
    /// <summary>
    /// Same leaf behaviour as an office group, plus a Size that the control strategy copies both
    /// ways.
    /// </summary>
    [Serializable]
    public class Office2007OfficeControlViewModel : Office2007OfficeGroupViewModel, IOfficeIntegrationOfficeControlViewModel 
    {
        public string Size { get; set; }
    }
}

/*
 * Represents a built-in Office group as a leaf ribbon node identified by IdMso, whose validation
 * depends only on its label.
 */
using System;
using Melrotra.Validation;

namespace Melrotra.Components.OfficeIntegration.Office2007
{
    [Serializable]
    public class Office2007OfficeGroupViewModel : OfficeIntegrationViewModel, IOfficeIntegrationOfficeViewModel 
    {
        /// <summary>
        /// Returning false keeps this node a leaf, and the control view model inherits that.
        /// </summary>
        public override bool CanHaveChildren
        {
            get { return false; }
        }

        public string IdMso { get; set; }

        public override ValidationLevel ValidationLevel
        {
            get { return ((ValidatableValueBase)ValidatedLabel).ValidationLevel; }
        }
    }
}

/*
 * Gives an Office 2007 group node a validation level that covers its whole subtree as well as its
 * own label.
 */
namespace Melrotra.Components.OfficeIntegration.Office2007
{
    using System;
    using System.Linq;

    using Melrotra.Common;
    using Melrotra.Components.Tree;

    using Melrotra.Validation;

    [Serializable]
    public class Office2007GroupViewModel : OfficeIntegrationContainerViewModel, IOffice2007GroupViewModel
    {
        public override ValidationLevel ValidationLevel
        {
            get
            {
                // Collects each child's level and then adds the label's level, so the list is
                // never empty and Max cannot fail. For example, with no children the result is
                // just the label's level. With children at two levels and the label at a third,
                // the highest of the three is returned.
                var validationLevels = this.Children.Select(child => child.ValidationLevel).ToList();
                validationLevels.Add(this.ValidatedLabel.ValidationLevel);
                return validationLevels.Max();
            }
        }
    }
}

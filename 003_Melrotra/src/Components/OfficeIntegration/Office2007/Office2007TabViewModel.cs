namespace Melrotra.Components.OfficeIntegration.Office2007
{
    using System;
    using System.Linq;

    using Melrotra.Validation;

    /// <summary>
    /// Tab node of the 2007 ribbon tree; InsertBeforeMso starts empty, as a stored tab's does.
    /// </summary>
    [Serializable]
    public class Office2007TabViewModel : OfficeIntegrationContainerViewModel, IOffice2007TabViewModel
    {
        public Office2007TabViewModel()
        {
            this.InsertBeforeMso = string.Empty;
        }

        public string InsertBeforeMso { get; set; }

        /// <summary>
        /// The worst of the tab's own label and its groups, as for a group.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                var validationLevels = this.Children.Select(child => child.ValidationLevel).ToList();
                validationLevels.Add(this.ValidatedLabel.ValidationLevel);
                return validationLevels.Max();
            }
        }
    }
}

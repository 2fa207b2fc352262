/*
 * Holds the editable settings of an Office 2007 ribbon menu node and reports a validation level
 * that covers both its children and its own label.
 */
using System;
using System.Linq;
using Melrotra.Components.Tree;
using Melrotra.Validation;

namespace Melrotra.Components.OfficeIntegration.Office2007
{
    [Serializable]
    public class Office2007MenuViewModel : OfficeIntegrationContainerViewModel, IOffice2007MenuViewModel
    {
        /// <summary>
        /// Starts the four string settings as empty strings, so a new menu never holds null in
        /// them.
        /// </summary>
        public Office2007MenuViewModel()
        {
            Size = string.Empty;
            Screentip = string.Empty;
            ImageMso = string.Empty;
            Image = string.Empty;
        }

        public bool Enabled { get; set; }
        public string Size { get; set; }
        public string Screentip { get; set; }
        public string ImageMso { get; set; }
        public string Image { get; set; }

        public override ValidationLevel ValidationLevel
        {
            get
            {
                var validationLevels = Children.Select(child => child.ValidationLevel).ToList();
                // The label is added to the list, so a menu with no children takes its label's
                // level, and Max never sees an empty list.
                validationLevels.Add(((ValidatableValueBase)ValidatedLabel).ValidationLevel);
                return validationLevels.Max();
            }
        }
    }
}

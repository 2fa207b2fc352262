/*
 * Holds the editable state of one Office 2007 dynamic menu in the tree. Its ValidationLevel comes
 * only from the label, so only label validation can mark the node.
 */
using Melrotra.Validation;
using System;

namespace Melrotra.Components.OfficeIntegration.Office2007
{
    [Serializable]
    public class Office2007DynamicMenuViewModel : OfficeIntegrationCommandViewModel, IOffice2007DynamicMenuViewModel
    {
        public Office2007DynamicMenuViewModel()
        {
            // The strings start empty so that a node created without Push has no null fields.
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
        public override ValidationLevel ValidationLevel { get { return ValidatedLabel.ValidationLevel; } }
    }
}

/*
 * Holds the editable state of one Office 2007 button in the tree. Its ValidationLevel comes only
 * from the label, so an invalid label marks the node, while Size, Screentip, ImageMso or Image
 * never affect it.
 */
using Melrotra.Validation;
using System;

namespace Melrotra.Components.OfficeIntegration.Office2007
{
    [Serializable]
    public class Office2007ButtonViewModel : OfficeIntegrationCommandViewModel, IOffice2007ButtonViewModel
    {
        public Office2007ButtonViewModel()
        {
            // The strings start empty so that a node created without Push is not left with null
            // fields.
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

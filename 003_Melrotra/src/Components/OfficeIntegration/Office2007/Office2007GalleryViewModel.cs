/*
 * Holds the editable state of an Office 2007 gallery node in the tree. Office2007GalleryStrategy
 * copies it to and from the stored gallery command. Its validation level comes only from its
 * label.
 */
namespace Melrotra.Components.OfficeIntegration.Office2007
{
    using System;

    using Melrotra.Common;
    using Melrotra.Validation;

    [Serializable]
    public class Office2007GalleryViewModel : OfficeIntegrationContainerViewModel, IOffice2007GalleryViewModel
    {
        /// <summary>
        /// Only Size, ImageMso and Image start as empty strings. CommandName and CommandArgument
        /// stay null until assigned, and ItemHeight and ItemWidth stay 0.
        /// </summary>
        public Office2007GalleryViewModel()
        {
            this.Size = string.Empty;
            this.ImageMso = string.Empty;
            this.Image = string.Empty;
        }

        public bool Enabled { get; set; }

        public string Size { get; set; }

        public string ImageMso { get; set; }

        public string Image { get; set; }

        public int ItemHeight { get; set; }

        public int ItemWidth { get; set; }

        public string CommandName { get; set; }

        public string CommandArgument { get; set; }

        /// <summary>
        /// Uses only the label's validation level and ignores any children. Contrast
        /// Office2007GroupViewModel, which also takes the maximum over its children.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return this.ValidatedLabel.ValidationLevel;
            }
        }
    }
}

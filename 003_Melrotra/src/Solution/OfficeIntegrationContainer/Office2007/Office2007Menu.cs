/*
 * Holds one ribbon menu, a command container, with enabled flag, size, images and screentip but no
 * command name or argument.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    using System;

    public class Office2007Menu : OfficeIntegrationCommandContainer, IOffice2007Menu
    {
        /// <summary>
        /// Strings start empty so that saving never passes null to an XAttribute.
        /// </summary>
        public Office2007Menu()
        {
            this.Size = String.Empty;
            this.ImageMso = String.Empty;
            this.Screentip = String.Empty;
            this.Image = String.Empty;
        }

        public bool Enabled { get; set; }

        public string Size { get; set; }

        public string ImageMso { get; set; }

        public string Screentip { get; set; }

        public string Image { get; set; }
    }
}

/*
 * Holds one ribbon button's settings: enabled flag, size, built-in and custom image, screentip,
 * and command name and argument, alongside the inherited command members.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    using System;

    public class Office2007Button : OfficeIntegrationCommand, IOffice2007Button
    {
        /// <summary>
        /// Strings start empty, not null, because the saver hands each one to an XAttribute, which
        /// throws on a null value. Enabled is left false here.
        /// </summary>
        public Office2007Button()
        {
            this.Size = String.Empty;
            this.ImageMso = String.Empty;
            this.Screentip = String.Empty;
            this.CommandArgument = String.Empty;
            this.CommandName = String.Empty;
            this.Image = String.Empty;
        }

        public bool Enabled { get; set; }

        public string Size { get; set; }

        public string ImageMso { get; set; }

        public string Screentip { get; set; }

        public string Image { get; set; }

        public string CommandName { get; set; }

        public string CommandArgument { get; set; }
    }
}

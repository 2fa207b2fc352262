/*
 * Holds one dynamic menu's settings, the same set a button keeps: enabled flag, size, images,
 * screentip, and command name and argument.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    public class Office2007DynamicMenu : OfficeIntegrationCommand, IOffice2007DynamicMenu
    {
        /// <summary>
        /// Empty strings keep a dynamic menu built in code savable, since XAttribute throws on a
        /// null value.
        /// </summary>
        public Office2007DynamicMenu()
        {
            this.Size = string.Empty;
            this.ImageMso = string.Empty;
            this.Screentip = string.Empty;
            this.CommandArgument = string.Empty;
            this.CommandName = string.Empty;
            this.Image = string.Empty;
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

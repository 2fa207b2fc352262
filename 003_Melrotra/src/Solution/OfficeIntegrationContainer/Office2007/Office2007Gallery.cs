/*
 * Holds the state of an Office 2007 gallery container: its display attributes, item dimensions and
 * the command it triggers, with children kept by the base container.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    public class Office2007Gallery : OfficeIntegrationCommandContainer, IOffice2007Gallery
    {
        public Office2007Gallery()
        {
            // String properties start empty rather than null; Enabled starts false, and ItemHeight
            // and ItemWidth start at zero.
            this.Size = string.Empty;
            this.ImageMso = string.Empty;
            this.Image = string.Empty;
            this.CommandName = string.Empty;
            this.CommandArgument = string.Empty;
        }

        public bool Enabled {get; set;}

        public string Size { get; set; }

        public string ImageMso { get; set; }

        public string Image { get; set; }

        public int ItemHeight { get; set; }

        public int ItemWidth { get; set; }

        public string CommandName { get; set; }

        public string CommandArgument { get; set; }
    }
}

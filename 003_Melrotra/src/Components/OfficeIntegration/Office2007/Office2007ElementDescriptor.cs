/*
 * Carries a fixed set of Office 2007 element attributes: the constructor sets every property, and
 * the private setters keep them unchanged afterwards.
 */
namespace Melrotra.Components.OfficeIntegration.Office2007
{
    public class Office2007ElementDescriptor : IOffice2007ElementDescriptor
    {
        /// <summary>
        /// The arguments are positional and image comes before imageMso, the reverse of the
        /// property order below, so swapping those two strings is easy to miss. There is no Id
        /// parameter; only IdName is carried.
        /// </summary>
        public Office2007ElementDescriptor(
            string idName,
            string label,
            bool visible,
            bool enabled,
            string commandName,
            string commandArgument,
            string size,
            string image,
            string imageMso,
            string screentip)
        {
            IdName = idName;
            Label = label;
            Visible = visible;
            Enabled = enabled;
            CommandName = commandName;
            CommandArgument = commandArgument;
            Size = size;
            Image = image;
            ImageMso = imageMso;
            Screentip = screentip;
        }

        public string IdName { get; private set; }
        public string Label { get; private set; }
        public bool Visible { get; private set; }
        public bool Enabled { get; private set; }
        public string CommandName { get; private set; }
        public string CommandArgument { get; private set; }
        public string Size { get; private set; }
        public string ImageMso { get; private set; }
        public string Image { get; private set; }
        public string Screentip { get; private set; }
    }
}

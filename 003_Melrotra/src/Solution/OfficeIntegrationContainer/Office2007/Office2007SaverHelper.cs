/*
 * Writes each kind of 2007 ribbon control back to an XML element, the reverse of the loader
 * helper. Where an overload needs 2007-only members, it narrows the general interface with CastTo.
 * Each overload builds the element and its Id, IdName, Label and Visible attributes through
 * SetBaseValues, then appends the attributes of its own kind. Only the menu overload rewrites a
 * value on the way out, through GetSize.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    using System.Xml.Linq;
    using Melrotra.Common;

    public class Office2007SaverHelper : IOfficeIntegrationSaverHelper
    {
        public XElement CreateXmlElement(IOfficeIntegrationTab officeIntegrationTab)
        {
            // CastTo gives access to InsertBeforeMso, which the general tab interface lacks.
            IOffice2007Tab ofd2007Tab = officeIntegrationTab.CastTo<IOffice2007Tab>();

            XElement newTabNode = SetBaseValues(ofd2007Tab, "Tab");
            // InsertBeforeMso is written even when it is empty, producing InsertBeforeMso="" for a
            // tab that never had one.
            newTabNode.Add(new XAttribute("InsertBeforeMso", ofd2007Tab.InsertBeforeMso));

            return newTabNode;
        }

        /// <summary>
        /// Groups, office groups and office controls need no cast, because every member they write
        /// is on the general interface passed in.
        /// </summary>
        public XElement CreateXmlElement(IOfficeIntegrationGroup officeIntegrationGroup)
        {
            XElement newGroupNode = SetBaseValues(officeIntegrationGroup, "Group");

            return newGroupNode;
        }

        public XElement CreateXmlElement(IOfficeIntegrationOfficeGroup officeIntegrationGroup)
        {
            XElement newOfficeGroupNode = SetBaseValues(officeIntegrationGroup, "OfficeGroup");

            newOfficeGroupNode.Add(new XAttribute("IdMso", officeIntegrationGroup.IdMso));

            return newOfficeGroupNode;
        }

        public XElement CreateXmlElement(IOfficeIntegrationOfficeControl officeIntegrationControl)
        {
            XElement newOfficeControlNode = SetBaseValues(officeIntegrationControl, "OfficeControl");

            newOfficeControlNode.Add(new XAttribute("IdMso", officeIntegrationControl.IdMso));
            newOfficeControlNode.Add(new XAttribute("Size", officeIntegrationControl.Size));

            return newOfficeControlNode;
        }

        public XElement CreateXmlElement(IOfficeIntegrationMenu officeIntegrationMenu)
        {
            IOffice2007Menu ofd2007Menu = officeIntegrationMenu.CastTo<IOffice2007Menu>();

            XElement newMenuNode = SetBaseValues(ofd2007Menu, "Menu");

            // XAttribute turns a bool into lowercase text, so an Enabled value of false is written
            // as Enabled="false".
            newMenuNode.Add(new XAttribute("Enabled", ofd2007Menu.Enabled));
            newMenuNode.Add(new XAttribute("ImageMso", ofd2007Menu.ImageMso));
            newMenuNode.Add(new XAttribute("Image", ofd2007Menu.Image));
            newMenuNode.Add(new XAttribute("Screentip", ofd2007Menu.Screentip));
            // Size goes through GetSize here. Every other overload that writes Size writes the
            // value as it is held.
            newMenuNode.Add(new XAttribute("Size", this.GetSize(ofd2007Menu.Size)));

            return newMenuNode;
        }

        public XElement CreateXmlElement(IOfficeIntegrationDynamicMenu officeIntegrationDynamicMenu)
        {
            // Attribute order differs between overloads. The loader looks each attribute up by
            // name, so the order written here does not matter to it.
            IOffice2007DynamicMenu ofd2007DynamicMenu = officeIntegrationDynamicMenu.CastTo<IOffice2007DynamicMenu>();

            XElement newDynamicMenuNode = SetBaseValues(ofd2007DynamicMenu, "DynamicMenu");

            newDynamicMenuNode.Add(new XAttribute("Enabled", ofd2007DynamicMenu.Enabled));
            newDynamicMenuNode.Add(new XAttribute("CommandArgument", ofd2007DynamicMenu.CommandArgument));
            newDynamicMenuNode.Add(new XAttribute("CommandName", ofd2007DynamicMenu.CommandName));
            newDynamicMenuNode.Add(new XAttribute("ImageMso", ofd2007DynamicMenu.ImageMso));
            newDynamicMenuNode.Add(new XAttribute("Image", ofd2007DynamicMenu.Image));
            newDynamicMenuNode.Add(new XAttribute("Size", ofd2007DynamicMenu.Size));
            newDynamicMenuNode.Add(new XAttribute("Screentip", ofd2007DynamicMenu.Screentip));

            return newDynamicMenuNode;
        }

        public XElement CreateXmlElement(IOfficeIntegrationButton officeIntegrationButton)
        {
            // A button writes the same attributes as a dynamic menu, under the element name
            // Button.
            IOffice2007Button ofd2007Button = officeIntegrationButton.CastTo<IOffice2007Button>();

            XElement newButtonNode = SetBaseValues(ofd2007Button, "Button");

            newButtonNode.Add(new XAttribute("Enabled", ofd2007Button.Enabled));
            newButtonNode.Add(new XAttribute("CommandArgument", ofd2007Button.CommandArgument));
            newButtonNode.Add(new XAttribute("CommandName", ofd2007Button.CommandName));
            newButtonNode.Add(new XAttribute("ImageMso", ofd2007Button.ImageMso));
            newButtonNode.Add(new XAttribute("Image", ofd2007Button.Image));
            newButtonNode.Add(new XAttribute("Screentip", ofd2007Button.Screentip));
            newButtonNode.Add(new XAttribute("Size", ofd2007Button.Size));

            return newButtonNode;
        }

        public XElement CreateXmlElement(IOfficeIntegrationGallery officeIntegrationGallery)
        {
            IOffice2007Gallery ofd2007Gallery = officeIntegrationGallery.CastTo<IOffice2007Gallery>();

            XElement newGalleryNode = SetBaseValues(ofd2007Gallery, "Gallery");

            newGalleryNode.Add(new XAttribute("Size", ofd2007Gallery.Size));
            newGalleryNode.Add(new XAttribute("ImageMso", ofd2007Gallery.ImageMso));
            newGalleryNode.Add(new XAttribute("Image", ofd2007Gallery.Image));
            newGalleryNode.Add(new XAttribute("CommandName", ofd2007Gallery.CommandName));
            newGalleryNode.Add(new XAttribute("CommandArgument", ofd2007Gallery.CommandArgument));
            newGalleryNode.Add(new XAttribute("Enabled", ofd2007Gallery.Enabled));
            // The integer sizes are written as decimal text, so an ItemHeight of 0 becomes
            // ItemHeight="0". No Screentip is written for a gallery.
            newGalleryNode.Add(new XAttribute("ItemHeight", ofd2007Gallery.ItemHeight));
            newGalleryNode.Add(new XAttribute("ItemWidth", ofd2007Gallery.ItemWidth));

            return newGalleryNode;
        }

        // Do not remove this method.
        // A menu always gets a size attribute when saving with this saver helper:
        // any size other than "large" is written as "normal".
        private string GetSize(string size)
        {
            // The string comparison is ordinal and case-sensitive: "large" is kept, while "Large"
            // or an empty string becomes "normal".
            if (size == "large")
            {
                return size;
            }

            return "normal";
        }

        /// <summary>
        /// Creates a fresh element with no parent on each call, so each overload owns the element
        /// it adds its own attributes to and returns.
        /// </summary>
        private static XElement SetBaseValues(IOfficeIntegrationCommand officeIntegrationCommand, string elementName)
        {
            XElement newNode = new XElement(elementName);

            // Each base value goes into an XAttribute, which throws on null, so a command with a
            // null IdName or Label cannot be saved.
            newNode.Add(new XAttribute("Id", officeIntegrationCommand.Id));
            newNode.Add(new XAttribute("IdName", officeIntegrationCommand.IdName));
            newNode.Add(new XAttribute("Label", officeIntegrationCommand.Label));
            newNode.Add(new XAttribute("Visible", officeIntegrationCommand.Visible));

            return newNode;
        }
    }
}

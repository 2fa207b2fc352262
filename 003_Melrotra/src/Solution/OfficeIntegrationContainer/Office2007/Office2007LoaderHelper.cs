/*
 * Turns ribbon XML elements into 2007 control objects, with one method per element kind. Each
 * method follows the same order: it rejects a node without an Id through HasId, takes a blank
 * object from the injected factory, fills the shared members through GetBaseValues from the base
 * class, and then copies the attributes that belong to that kind. Nothing here walks child
 * elements; each method reads only the attributes of the node it is given.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    using System;
    using System.Xml.Linq;

    public class Office2007LoaderHelper : LoaderHelperBase, IOfficeIntegrationLoaderHelper
    {
        /// <summary>
        /// Source of every object this helper returns, so the concrete control types are chosen by
        /// the factory rather than constructed here.
        /// </summary>
        private readonly IOffice2007Factory officeIntegrationFactory;

        public Office2007LoaderHelper(IOffice2007Factory officeIntegrationFactory)
        {
            this.officeIntegrationFactory = officeIntegrationFactory;
        }

        public IOfficeIntegrationTab CreateTab(XElement tabNode)
        {
            // The check comes before the factory call, so a node lacking an Id raises an
            // ArgumentException that names the parameter, and no object is created.
            if (!HasId(tabNode))
            {
                throw new ArgumentException("Tab node has no Id attribute", "tabNode");
            }

            // The tab comes from the factory typed as IOffice2007Tab so that InsertBeforeMso can
            // be set; it is returned through the general tab interface.
            IOffice2007Tab ofd2007Tab = this.officeIntegrationFactory.CreateTab();

            // Shared values are filled first. InsertBeforeMso follows, and the saver writes it
            // back under the same attribute name.
            GetBaseValues(tabNode, ofd2007Tab);

            ofd2007Tab.InsertBeforeMso = tabNode.GetAttributeValueAsString("InsertBeforeMso");

            return ofd2007Tab;
        }

        public IOfficeIntegrationGroup CreateGroup(XElement groupNode)
        {
            if (!HasId(groupNode))
            {
                throw new ArgumentException("Group node has no Id attribute", "groupNode");
            }

            IOffice2007Group ofd2007Group = this.officeIntegrationFactory.CreateGroup();

            // A plain group needs nothing beyond the base values.
            GetBaseValues(groupNode, ofd2007Group);

            return ofd2007Group;
        }

        public IOfficeIntegrationOfficeGroup CreateOfficeGroup(XElement groupNode)
        {
            if (!HasId(groupNode))
            {
                throw new ArgumentException("Office Group node has no Id attribute", "groupNode");
            }

            // Office groups and office controls come back as the general integration interfaces,
            // with no 2007-specific type. Beyond the base values they carry IdMso, and a control
            // also carries Size.
            IOfficeIntegrationOfficeGroup group = this.officeIntegrationFactory.CreateOfficeGroup();

            GetBaseValues(groupNode, group);

            group.IdMso = groupNode.GetAttributeValueAsString("IdMso");

            return group;
        }

        public IOfficeIntegrationOfficeControl CreateOfficeControl(XElement controlNode)
        {
            if (!HasId(controlNode))
            {
                throw new ArgumentException("Office Control node has no Id attribute", "controlNode");
            }

            IOfficeIntegrationOfficeControl control = this.officeIntegrationFactory.CreateOfficeControl();

            GetBaseValues(controlNode, control);

            control.IdMso = controlNode.GetAttributeValueAsString("IdMso");
            control.Size = controlNode.GetAttributeValueAsString("Size");

            return control;
        }

        public IOfficeIntegrationMenu CreateMenu(XElement node)
        {
            if (!HasId(node))
            {
                throw new ArgumentException("Menu node has no Id attribute", "node");
            }

            IOffice2007Menu ofd2007Menu = this.officeIntegrationFactory.CreateMenu();

            GetBaseValues(node, ofd2007Menu);

            // A menu reads no CommandName or CommandArgument, which matches the saver, since it
            // writes neither for a menu.
            ofd2007Menu.Enabled = node.GetAttributeValueAsBooleanDefaultTrue("Enabled");
            ofd2007Menu.ImageMso = node.GetAttributeValueAsString("ImageMso");
            ofd2007Menu.Image = node.GetAttributeValueAsString("Image");
            ofd2007Menu.Screentip = node.GetAttributeValueAsString("Screentip");
            ofd2007Menu.Size = node.GetAttributeValueAsString("Size");

            return ofd2007Menu;
        }

        public IOfficeIntegrationDynamicMenu CreateDynamicMenu(XElement node)
        {
            if (!HasId(node))
            {
                throw new ArgumentException("Dynamic menu node has no Id attribute", "node");
            }

            IOffice2007DynamicMenu ofd2007DynamicMenu = this.officeIntegrationFactory.CreateDynamicMenu();

            GetBaseValues(node, ofd2007DynamicMenu);

            ofd2007DynamicMenu.Enabled = node.GetAttributeValueAsBooleanDefaultTrue("Enabled");
            ofd2007DynamicMenu.Screentip = node.GetAttributeValueAsString("Screentip");
            ofd2007DynamicMenu.ImageMso = node.GetAttributeValueAsString("ImageMso");
            ofd2007DynamicMenu.Image = node.GetAttributeValueAsString("Image");
            ofd2007DynamicMenu.Size = node.GetAttributeValueAsString("Size");
            // Unlike a plain menu, a dynamic menu carries a command name and argument, which are
            // read here and written back by the saver.
            ofd2007DynamicMenu.CommandName = node.GetAttributeValueAsString("CommandName");
            ofd2007DynamicMenu.CommandArgument = node.GetAttributeValueAsString("CommandArgument");

            return ofd2007DynamicMenu;
        }

        public IOfficeIntegrationButton CreateButton(XElement node)
        {
            if (!HasId(node))
            {
                throw new ArgumentException("Button node has no Id attribute", "node");
            }

            IOffice2007Button ofd2007Button = this.officeIntegrationFactory.CreateButton();

            GetBaseValues(node, ofd2007Button);

            // A button reads the same attribute set as a dynamic menu; only the object the factory
            // returns differs.
            ofd2007Button.Enabled = node.GetAttributeValueAsBooleanDefaultTrue("Enabled");
            ofd2007Button.Screentip = node.GetAttributeValueAsString("Screentip");
            ofd2007Button.ImageMso = node.GetAttributeValueAsString("ImageMso");
            ofd2007Button.Image = node.GetAttributeValueAsString("Image");
            ofd2007Button.Size = node.GetAttributeValueAsString("Size");
            ofd2007Button.CommandName = node.GetAttributeValueAsString("CommandName");
            ofd2007Button.CommandArgument = node.GetAttributeValueAsString("CommandArgument");

            return ofd2007Button;
        }

        public IOfficeIntegrationGallery CreateGallery(XElement node)
        {
            if (!HasId(node))
            {
                throw new ArgumentException("Gallery node has no Id attribute", "node");
            }

            IOffice2007Gallery ofd2007Gallery = this.officeIntegrationFactory.CreateGallery();

            GetBaseValues(node, ofd2007Gallery);

            ofd2007Gallery.Enabled = node.GetAttributeValueAsBooleanDefaultTrue("Enabled");
            ofd2007Gallery.ImageMso = node.GetAttributeValueAsString("ImageMso");
            ofd2007Gallery.Image = node.GetAttributeValueAsString("Image");
            ofd2007Gallery.Size = node.GetAttributeValueAsString("Size");
            // ItemHeight and ItemWidth are the only integer attributes read in this helper. The
            // gallery reads no Screentip, and the saver writes none for it either.
            ofd2007Gallery.ItemHeight = node.GetAttributeValueAsIntDefaultZero("ItemHeight");
            ofd2007Gallery.ItemWidth = node.GetAttributeValueAsIntDefaultZero("ItemWidth");
            ofd2007Gallery.CommandName = node.GetAttributeValueAsString("CommandName");
            ofd2007Gallery.CommandArgument = node.GetAttributeValueAsString("CommandArgument");

            return ofd2007Gallery;
        }
    }
}

/*
 * Turns one Office 2007 tab model into a customUI tab element for one culture, working down
 * through its groups, Office groups, buttons, menus, dynamic menus, galleries and Office controls.
 * Every element gets a lowercase visible attribute and, when it is not empty, a label resolved for
 * the language through the multisegment string resolver. Most elements also get an id, while
 * Office groups and Office controls get idMso instead. A command becomes a tag attribute holding a
 * small command fragment. Enabled state becomes either enabled="false" or a getEnabled callback.
 * Tabs and groups throw on children they cannot handle, while menus and galleries skip them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    using Melrotra.Common;
    using Melrotra.Localization;

    public class Office2007TabTranslator : IOffice2007TabTranslator
    {
        private const string TabElementName = "tab";
        private const string GroupElementName = "group";
        private const string OfficeControlElementName = "control";
        private const string MenuElementName = "menu";
        private const string DynamicMenuElementName = "dynamicMenu";
        private const string ButtonElementName = "button";
        private const string GalleryElementName = "gallery";

        private const string IdAttributeName = "id";
        private const string LabelAttributeName = "label";
        private const string SizeAttributeName = "size";
        private const string ImageMsoAttributeName = "imageMso";
        private const string EnabledAttributeName = "enabled";
        private const string IdMsoAttributeName = "idMso";
        private const string TagAttributeName = "tag";
        private const string GetContentAttributeName = "getContent";
        private const string GetEnabledAttributeName = "getEnabled";
        private const string InvalidateContentOnDropName = "invalidateContentOnDrop";
        private const string ScreentipAttributeName = "screentip";
        private const string VisibleAttributeName = "visible";
        private const string OnActionAttributeName = "onAction";
        private const string InsertBeforeMsoAttributeName = "insertBeforeMso";
        private const string ItemSizeAttributeName = "itemSize";
        private const string ImageAttributeName = "image";

        private const string GalleryItemHeightAttributeName = "itemHeight";

        private const string GalleryItemWidthAttributeName = "itemWidth";

        private const string GalleryGetItemCountAttributeName = "getItemCount";

        private const string GalleryGetItemImageAttributeName = "getItemImage";

        private const string GalleryGetItemLabelAttributeName = "getItemLabel";

        private const string GalleryOnActionAttributeName = "onAction";

        private const string GalleryGetItemCountAttributeValue = "GalleryGetItemsCount";

        private const string GalleryGetItemImageAttributeValue = "GalleryGetItemImage";

        private const string GalleryGetItemLabelAttributeValue = "GalleryGetItemLabel";

        private const string GalleryOnActionAttributeValue = "GalleryItemClick";

        /// <summary>
        /// These two values are passed as innerMenu. Buttons and galleries that sit inside a menu
        /// or gallery are written without a size attribute.
        /// </summary>
        private const bool NotInMenu = false;
        private const bool InMenu = true;
        
        private const string SmallSizeAttributeValue = "small";
        private const string NormalSizeAttributeValue = "normal";
        private const string LargeSizeAttributeValue = "large";
        private const string DefaultOnActionValue = "OawCmdBarCtrlClick";

        /// <summary>
        /// Maps a lowercased dynamic-menu command name to the name of its getContent callback. The
        /// documentdistribute entry holds null because its callback is chosen from the command
        /// argument instead.
        /// </summary>
        private readonly IDictionary<string, string> dynamicMenuAttributes;
        private readonly IMultisegmentStringResolver multisegmentStringResolver;

        public Office2007TabTranslator(IMultisegmentStringResolver multisegmentStringResolver)
        {
            this.multisegmentStringResolver = multisegmentStringResolver;

            // The keys are lowercase because lookups use the command name after ToLowerInvariant,
            // so "Script" and "SCRIPT" both find "script".
            dynamicMenuAttributes = new Dictionary<string, string>
                                        {
                                            { "documentspecialinsert", "SubMenuContentGet_SpecialInsert" },
                                            { "script", "SubMenuContentGet_Script" },
                                            { "menushow", "SubMenuContentGet_styles" },
                                            { "favouritesmenu", "SubMenuContentGet_Favourites" },
                                            { "melrotratoolbar", "SubMenuContentGet_melrotra" },
                                            { "tableofcontentsmenu", "SubMenuContentGet_TableOfContentsMenu" },
                                            { "documentdistribute", null }
                                        };
        }

        /// <summary>
        /// Gives a tab element with visible, label, id and an optional insertBeforeMso, then the
        /// translated children in their original order.
        /// </summary>
        public XElement TranslateTab(IOffice2007Tab tab,
                                     CultureInfo language,
                                     XNamespace defaultNamespace)
        {
            XElement tabNode = CreateBaseNodeStructure(
                defaultNamespace,
                TabElementName,
                tab,
                language);

            AddAttributeIfNotNullOrEmpty(tabNode, tab.InsertBeforeMso, InsertBeforeMsoAttributeName);

            foreach (IOfficeIntegrationCommand command in tab.Children)
            {
                // Groups are checked before Office groups. The first interface that matches
                // decides how the child is written.
                if (command is IOffice2007Group)
                {
                    tabNode.Add(GetGroup(command.CastTo<IOffice2007Group>(), language, defaultNamespace));
                    continue;
                }
                if (command is IOfficeIntegrationOfficeGroup)
                {
                    tabNode.Add(GetOfficeGroup(command.CastTo<IOfficeIntegrationOfficeGroup>(), language, defaultNamespace));
                    continue;
                }
                // Any child that is neither kind of group stops the whole translation, so no
                // partial tab is returned.
                throw new InvalidOperationException("Tab contains invalid children");
            }

            return tabNode;
        }

        /// <summary>
        /// A null or empty value adds nothing, so an empty label, screentip or image leaves its
        /// attribute out entirely.
        /// </summary>
        private static void AddAttributeIfNotNullOrEmpty(XElement xmlNode, string value, string attributeName)
        {
            if (!string.IsNullOrEmpty(value))
            {
                xmlNode.Add(new XAttribute(attributeName, value));
            }
        }

        /// <summary>
        /// Menus use this to decide whether to write itemSize.
        /// </summary>
        private static bool ContainsChildren(IOfficeIntegrationCommandContainer ribbonType)
        {
            return ribbonType.Children.Count > 0;
        }

        /// <summary>
        /// Only two sizes come out. "small" and "normal" give "normal", and any other value,
        /// including null or empty, gives "large". This means buttons, menus and galleries outside
        /// a menu always get a size attribute.
        /// </summary>
        private static string GetSizeNormalOrLarge(string size)
        {
            if (size == SmallSizeAttributeValue || size == NormalSizeAttributeValue)
            {
                return NormalSizeAttributeValue;
            }
            return LargeSizeAttributeValue;
        }

        /// <summary>
        /// The tag holds a command fragment built by joining strings. For example, name Print with
        /// argument 2 gives &lt;command name="Print" argument="2" /&gt;, and with an empty argument
        /// the argument part is left out.
        /// </summary>
        private static void AddCommand(XElement xmlNode, IOfficeIntegrationCommandDefinition officeIntegrationCommand)
        {
            string value;
            if (string.IsNullOrEmpty(officeIntegrationCommand.CommandArgument))
            {
                value = "<command name=\"" + officeIntegrationCommand.CommandName + "\" />";
            }
            else
            {
                value = "<command name=\"" + officeIntegrationCommand.CommandName + "\" argument=\"" + officeIntegrationCommand.CommandArgument + "\" />";
            }

            // The fragment is stored as an ordinary attribute value, so its angle brackets and
            // quotes are escaped when the document is written.
            xmlNode.Add(new XAttribute(TagAttributeName, value));
        }

        /// <summary>
        /// Only one image attribute is written: a custom image wins, and imageMso is used only when
        /// image is null or empty.
        /// </summary>
        private static void AddImageOrImageMsoAttribute(XElement xmlNode, string image, string imageMso)
        {
            if (!string.IsNullOrEmpty(image))
            {
                AddAttributeIfNotNullOrEmpty(xmlNode, image, ImageAttributeName);
                return;
            }

            AddAttributeIfNotNullOrEmpty(xmlNode, imageMso, ImageMsoAttributeName);
        }

        /// <summary>
        /// Zero counts as not set. Any other value is written as its decimal text, for example 48
        /// gives itemHeight="48".
        /// </summary>
        private static void AddItemSizeAttributeIfSet(XElement xmlNode, string attributeName, int itemSize)
        {
            if (itemSize != 0)
            {
                AddAttributeIfNotNullOrEmpty(xmlNode, itemSize.ToString(), attributeName);
            }
        }

        /// <summary>
        /// Buttons and galleries placed straight in a group are not inside a menu, so they receive
        /// a size attribute.
        /// </summary>
        private XElement GetGroup(IOffice2007Group group, CultureInfo language, XNamespace defaultNamespace)
        {
            XElement groupNode = CreateBaseNodeStructure(
                defaultNamespace,
                GroupElementName,
                group,
                language);

            foreach (IOfficeIntegrationCommand command in group.Children)
            {
                if (command is IOffice2007Button)
                {
                    groupNode.Add(GetButton(command.CastTo<IOffice2007Button>(), language, defaultNamespace, NotInMenu));
                    continue;
                }
                if (command is IOffice2007Menu)
                {
                    groupNode.Add(GetMenu(command.CastTo<IOffice2007Menu>(), language, defaultNamespace));
                    continue;
                }
                if (command is IOffice2007DynamicMenu)
                {
                    groupNode.Add(GetDynamicMenu(command.CastTo<IOffice2007DynamicMenu>(), language, defaultNamespace));
                    continue;
                }
                if (command is IOffice2007Gallery)
                {
                    groupNode.Add(GetGallery(command.CastTo<IOffice2007Gallery>(), language, defaultNamespace, NotInMenu));
                    continue;
                }
                if (command is IOfficeIntegrationOfficeControl)
                {
                    groupNode.Add(GetOfficeControl(command.CastTo<IOfficeIntegrationOfficeControl>(), language, defaultNamespace));
                    continue;
                }
                // Any child of another type, including an Office group, makes the translation
                // throw.
                throw new InvalidOperationException("Group contains invalid children");
            }

            return groupNode;
        }

        /// <summary>
        /// An Office control carries idMso instead of id, and its size is copied unchanged without
        /// the normal/large mapping. XAttribute rejects null values, so IdMso and Size must both be
        /// set.
        /// </summary>
        private XElement GetOfficeControl(
            IOfficeIntegrationOfficeControl control,
            CultureInfo language,
            XNamespace defaultNamespace)
        {
            XElement officeControlNode = GetBaseNodeStructureWithoutIdTag(
                defaultNamespace,
                OfficeControlElementName,
                control,
                language);

            officeControlNode.Add(new XAttribute(IdMsoAttributeName, control.IdMso));
            officeControlNode.Add(new XAttribute(SizeAttributeName, control.Size));

            return officeControlNode;
        }

        /// <summary>
        /// An Office group is written with idMso and no children, even if the model holds some.
        /// </summary>
        private XElement GetOfficeGroup(
            IOfficeIntegrationOfficeGroup group,
            CultureInfo language,
            XNamespace defaultNamespace)
        {
            XElement tabNode = GetBaseNodeStructureWithoutIdTag(
                defaultNamespace,
                GroupElementName,
                group,
                language);

            tabNode.Add(new XAttribute(IdMsoAttributeName, group.IdMso));

            return tabNode;
        }

        /// <summary>
        /// A menu gets an enabled attribute, a screentip, an image and a mapped size. It gets
        /// itemSize only when it has children. Buttons and galleries inside it are written without
        /// their own size.
        /// </summary>
        private XElement GetMenu(
            IOffice2007Menu menu,
            CultureInfo language,
            XNamespace defaultNamespace)
        {
            XElement menuNode = CreateBaseNodeStructure(
                defaultNamespace,
                MenuElementName,
                menu,
                language);

            menuNode.Add(GetEnabledAttribute(menu.Enabled));

            AddAttributeIfNotNullOrEmpty(menuNode, Translate(menu.Screentip, language), ScreentipAttributeName);
            AddImageOrImageMsoAttribute(menuNode, menu.Image, menu.ImageMso);
            AddAttributeIfNotNullOrEmpty(menuNode, GetSizeNormalOrLarge(menu.Size), SizeAttributeName);

            if (ContainsChildren(menu))
            {
                menuNode.Add(new XAttribute(ItemSizeAttributeName, NormalSizeAttributeValue));
            }

            // Only buttons and galleries are written; any other child type is skipped silently.
            foreach (IOfficeIntegrationCommand command in menu.Children)
            {
                if (command is IOffice2007Button)
                {
                    menuNode.Add(GetButton(command.CastTo<IOffice2007Button>(), language, defaultNamespace, InMenu));
                }
                else if (command is IOffice2007Gallery)
                {
                    menuNode.Add(GetGallery(command.CastTo<IOffice2007Gallery>(), language, defaultNamespace, InMenu));
                }
            }

            return menuNode;
        }

        /// <summary>
        /// When a command name is set, a dynamic menu gets a tag, a getContent callback and an
        /// enabled attribute chosen from that name. Its image, size and screentip are added in
        /// either case.
        /// </summary>
        private XElement GetDynamicMenu(
            IOffice2007DynamicMenu dynamicMenu,
            CultureInfo language,
            XNamespace defaultNamespace)
        {
            XElement dynamicMenuNode = CreateBaseNodeStructure(
                defaultNamespace,
                DynamicMenuElementName,
                dynamicMenu,
                language);

            if (!string.IsNullOrEmpty(dynamicMenu.CommandName))
            {
                AddCommand(dynamicMenuNode, dynamicMenu);

                string commandName = dynamicMenu.CommandName.ToLowerInvariant();

                string getContentValue;
                // For documentdistribute the argument picks the content callback: "1" gives Send,
                // "2" gives Print, and any other value, including null, gives Save.
                if (commandName == "documentdistribute")
                {
                    switch (dynamicMenu.CommandArgument)
                    {
                        case "1":
                            getContentValue = "SubMenuContentGet_Send";
                            break;
                        case "2":
                            getContentValue = "SubMenuContentGet_Print";
                            break;
                        default:
                            getContentValue = "SubMenuContentGet_Save";
                            break;
                    }
                }
                else
                {
                    // A lowercased name that is not a key in the map throws KeyNotFoundException
                    // here.
                    getContentValue = dynamicMenuAttributes[commandName];
                }

                dynamicMenuNode.Add(new XAttribute(GetContentAttributeName, getContentValue));

                // Only the favourites menu asks for its content to be rebuilt each time it drops
                // down.
                if (commandName == "favouritesmenu")
                {
                    dynamicMenuNode.Add(new XAttribute(InvalidateContentOnDropName, "true"));
                }

                // These seven names are the same as the map's keys, so every command name that
                // gets this far passes. A dynamic menu without a command name gets no enabled
                // attribute at all.
                if (commandName == "documentdistribute"
                    || commandName == "favouritesmenu"
                    || commandName == "melrotratoolbar"
                    || commandName == "tableofcontentsmenu"
                    || commandName == "menushow"
                    || commandName == "script"
                    || commandName == "documentspecialinsert")
                {
                    dynamicMenuNode.Add(GetEnabledAttribute(dynamicMenu.Enabled));
                }
            }

            AddImageOrImageMsoAttribute(dynamicMenuNode, dynamicMenu.Image, dynamicMenu.ImageMso);
            AddAttributeIfNotNullOrEmpty(dynamicMenuNode, GetSizeNormalOrLarge(dynamicMenu.Size), SizeAttributeName);
            AddAttributeIfNotNullOrEmpty(dynamicMenuNode, Translate(dynamicMenu.Screentip, language), ScreentipAttributeName);

            return dynamicMenuNode;
        }

        /// <summary>
        /// Every button uses the same onAction callback. The command in the tag attribute is what
        /// tells buttons apart.
        /// </summary>
        private XElement GetButton(
            IOffice2007Button button,
            CultureInfo language,
            XNamespace defaultNamespace,
            bool innerMenu)
        {
            XElement buttonNode = CreateBaseNodeStructure(defaultNamespace, ButtonElementName, button, language);

            buttonNode.Add(GetEnabledAttribute(button.Enabled));
            buttonNode.Add(new XAttribute(OnActionAttributeName, DefaultOnActionValue));

            if (!string.IsNullOrEmpty(button.CommandName))
            {
                AddCommand(buttonNode, button);
            }

            AddAttributeIfNotNullOrEmpty(buttonNode, Translate(button.Screentip, language), ScreentipAttributeName);
            AddImageOrImageMsoAttribute(buttonNode, button.Image, button.ImageMso);

            // Buttons inside a menu or gallery leave out size. Standalone buttons always get the
            // mapped size.
            if (!innerMenu)
            {
                AddAttributeIfNotNullOrEmpty(buttonNode, GetSizeNormalOrLarge(button.Size), SizeAttributeName);
            }

            return buttonNode;
        }

        /// <summary>
        /// A gallery gets fixed callback names for item count, item image, item label and item
        /// click. It gets itemHeight or itemWidth only when they are not zero. Its buttons are
        /// written as inner items with no size, and children of any other type are skipped.
        /// </summary>
        private XElement GetGallery(
            IOffice2007Gallery gallery,
            CultureInfo language,
            XNamespace defaultNamespace,
            bool innerMenu)
        {
            XElement galleryNode = CreateBaseNodeStructure(defaultNamespace, GalleryElementName, gallery, language);

            galleryNode.Add(GetEnabledAttribute(gallery.Enabled));

            if (!string.IsNullOrEmpty(gallery.CommandName))
            {
                AddCommand(galleryNode, gallery);
            }

            AddImageOrImageMsoAttribute(galleryNode, gallery.Image, gallery.ImageMso);

            AddItemSizeAttributeIfSet(galleryNode, GalleryItemHeightAttributeName, gallery.ItemHeight);
            AddItemSizeAttributeIfSet(galleryNode, GalleryItemWidthAttributeName, gallery.ItemWidth);
            AddAttributeIfNotNullOrEmpty(galleryNode, GalleryGetItemCountAttributeValue, GalleryGetItemCountAttributeName);
            AddAttributeIfNotNullOrEmpty(galleryNode, GalleryGetItemImageAttributeValue, GalleryGetItemImageAttributeName);
            AddAttributeIfNotNullOrEmpty(galleryNode, GalleryGetItemLabelAttributeValue, GalleryGetItemLabelAttributeName);
            AddAttributeIfNotNullOrEmpty(galleryNode, GalleryOnActionAttributeValue, GalleryOnActionAttributeName);

            if (!innerMenu)
            {
                AddAttributeIfNotNullOrEmpty(galleryNode, GetSizeNormalOrLarge(gallery.Size), SizeAttributeName);
            }

            foreach (IOfficeIntegrationCommand command in gallery.Children)
            {
                if (command is IOffice2007Button)
                {
                    galleryNode.Add(GetButton(command.CastTo<IOffice2007Button>(), language, defaultNamespace, InMenu));
                }
            }

            return galleryNode;
        }

        /// <summary>
        /// Labels and screentips both go through here, so every visible text on the ribbon is
        /// resolved for the current language.
        /// </summary>
        private string Translate(
            string command,
            CultureInfo language)
        {
            return multisegmentStringResolver.Resolve(command, language);
        }

        /// <summary>
        /// Adds id after visible and label. XAttribute rejects a null value, so every element built
        /// this way must have an id.
        /// </summary>
        private XElement CreateBaseNodeStructure(
            XNamespace defaultNamespace,
            string elementName,
            IOfficeIntegrationCommand command,
            CultureInfo language)
        {
            XElement tabNode = GetBaseNodeStructureWithoutIdTag(
                defaultNamespace,
                elementName,
                command,
                language);

            tabNode.Add(new XAttribute(IdAttributeName, command.Id));

            return tabNode;
        }

        /// <summary>
        /// The root of every element: a visible attribute from the bool's text, lowercased so that
        /// True becomes "true", and a translated label only when the result is not empty.
        /// </summary>
        private XElement GetBaseNodeStructureWithoutIdTag(
            XNamespace defaultNamespace,
            string elementName,
            IOfficeIntegrationCommand command,
            CultureInfo language)
        {
            var xmlNode = new XElement(
                defaultNamespace + elementName,
                new XAttribute(VisibleAttributeName, command.Visible.ToString().ToLower()));

            AddAttributeIfNotNullOrEmpty(xmlNode, Translate(command.Label, language), LabelAttributeName);

            return xmlNode;
        }

        /// <summary>
        /// A disabled control gets a static enabled="false". An enabled control never gets
        /// enabled="true"; it gets the getEnabled callback instead, so its state can still be
        /// checked while the program runs.
        /// </summary>
        private XAttribute GetEnabledAttribute(bool enabled)
        {
            if (enabled == false)
            {
                return new XAttribute(EnabledAttributeName, "false");
            }

            return new XAttribute(GetEnabledAttributeName, "IsRibbonControlEnabled");
        }
    }
}

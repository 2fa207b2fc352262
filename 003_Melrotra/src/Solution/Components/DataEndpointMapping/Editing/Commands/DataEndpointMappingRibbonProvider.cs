/*
 * Supplies the ribbon for editing data endpoint mappings. GetRibbonTabs builds the tab tree once
 * and wires each button to a command: the edit and move commands are resolved by topic name from
 * the Ninject resolution root, and each insert menu item wraps a command that the insert factory
 * creates for one target-type key. The picture link menu is the only part refreshed on every
 * request: raising PictureLinksRequested lets subscribers fill a list, and the menu is rebuilt
 * from it. That menu is created during the build, so FillPictureLinkMenu depends on
 * BuildRibbonTabs having run first, which GetRibbonTabs ensures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Appccelerate.EventBroker;
using Appccelerate.Events;
using Melrotra.Common;
using Melrotra.Components;
using Melrotra.Components.Base;
using Melrotra.Components.WordMasterTemplate;
using Melrotra.PatternBase;
using Melrotra.Solution.Components.WordMasterTemplate.InsertRichTextContentControl;
using Ninject;
using Ninject.Syntax;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing.Commands
{
    /// <summary>
    /// Builds the general Insert tab and a DataEndPointMapping tab with edit and insert groups, the
    /// template's content controls and its picture links, plus one contextual tab group. Tabs and
    /// groups are built on first request and the same lists are returned afterwards.
    /// </summary>
    public class DataEndpointMappingRibbonProvider : RibbonProvider
    {
        private readonly IRibbonFactory factory;
        private readonly IResolutionRoot resolutionRoot;
        private readonly IInsertMappingCommandFactory insertMappingCommandFactory;
        /// <summary>
        /// Filled once by BuildRibbonTabs; a non-empty list is what marks the tabs as already
        /// built.
        /// </summary>
        private readonly IList<IRibbonTabViewModel> tabs;
        /// <summary>
        /// Plays the same role for the contextual group and holds one group after the first
        /// ContextualTabGroups read.
        /// </summary>
        private readonly IList<IRibbonContextualTabGroupViewModel> contextualTabGroups;
        /// <summary>
        /// Null until BuildRibbonTabs runs. FillPictureLinkMenu dereferences it without a check, so
        /// filling may only happen after a build.
        /// </summary>
        private IRibbonDynamicMenuViewModel pictureLinkMenu;

        /// <summary>
        /// The factory and resolution root also go to the base provider; both lists start empty so
        /// that the first request builds.
        /// </summary>
        public DataEndpointMappingRibbonProvider(IRibbonFactory factory, IResolutionRoot resolutionRoot, IInsertMappingCommandFactory insertMappingCommandFactory) : base(factory, resolutionRoot)
        {
            this.factory = factory;
            this.resolutionRoot = resolutionRoot;
            this.insertMappingCommandFactory = insertMappingCommandFactory;
            this.tabs = new List<IRibbonTabViewModel>();
            this.contextualTabGroups = new List<IRibbonContextualTabGroupViewModel>();
        }

        /// <summary>
        /// Asks for the picture link menu's entries: one per configured picture, with its command.
        /// </summary>
        [EventPublication(PictureLinksLoaderHandler.WordPictureInsertPictureLink)]
        public event EventHandler<EventArgs<ICollection<IPictureCommandSet>>> PictureLinksRequested;

        /// <summary>
        /// Independent of GetRibbonTabs: reading this first does not build the tabs, and building
        /// the tabs does not create the group.
        /// </summary>
        public override IList<IRibbonContextualTabGroupViewModel> ContextualTabGroups
        {
            get
            {
                return BuildContextualTabGroupsOrReturnExisting();
            }
        }

        public override IList<IRibbonTabViewModel> GetRibbonTabs(IComponent component)
        {
            // Tabs are built only on the first call. A later call with a different component gets
            // the tabs built for the first one, because that component is captured in the insert
            // menu commands. The picture link menu is filled anew on every call, with the pictures
            // configured by then.
            if (!tabs.Any()) BuildRibbonTabs(component);
            FillPictureLinkMenu();
            return tabs;
        }

        /// <summary>
        /// Adds two tabs in this order: the general Insert tab, then the DataEndPointMapping tab
        /// with its edit, insert, ContentControls and Pictures groups in the order they are added
        /// below.
        /// </summary>
        private void BuildRibbonTabs(IComponent component)
        {
            //Insert
            IRibbonTabViewModel tabGeneral = CreateGeneralInsertTab();
            IRibbonGroupViewModel groupInsert = CreateInsertTabGroup();

            // This insert menu gets the component, so its items show that component before
            // inserting; the menu on the mapping tab is built without one.
            IRibbonGroupItemViewModel menuInsertDataEndpointMapping = CreateInsertDataEndpointMappingMenu(component);
            groupInsert.Items.Add(menuInsertDataEndpointMapping);

            tabGeneral.Groups.Add(groupInsert);
            tabs.Add(tabGeneral);


            //Contextual
            IRibbonTabViewModel tabMapping = factory.CreateRibbonTab("DataEndPointMapping", "DataEndPointMapping", "AutomationIdRibbonTabDataEndPointMapping");
            tabs.Add(tabMapping);

            IRibbonGroupViewModel groupMappingEdit = CreateEditTabGroup();

            tabMapping.Groups.Add(groupMappingEdit);

            IRibbonButtonViewModel cut = CreateCutButton();
            groupMappingEdit.Items.Add(cut);

            IRibbonButtonViewModel copy = CreateCopyButton();
            groupMappingEdit.Items.Add(copy);

            IRibbonButtonViewModel paste = CreatePasteButton();
            groupMappingEdit.Items.Add(paste);

            // Unlike the edit and move buttons, whose commands are resolved in this class, the
            // delete button gets only its topic name, passed to the base helper.
            IRibbonButtonViewModel delete = CreateDeleteButton("topic://DeleteDataEndpointMapping");
            groupMappingEdit.Items.Add(delete);

            IRibbonButtonViewModel edit = CreateEditButton();
            groupMappingEdit.Items.Add(edit);

            IRibbonButtonViewModel moveUp = CreateMoveUpButton();
            groupMappingEdit.Items.Add(moveUp);

            IRibbonButtonViewModel moveDown = CreateMoveDownButton();
            groupMappingEdit.Items.Add(moveDown);

            //Insert
            IRibbonGroupViewModel groupMappingInsert = CreateInsertGroup();

            tabMapping.Groups.Add(groupMappingInsert);

            // Built without a component, so these items run the insert command directly.
            IRibbonGroupItemViewModel insertDataEndpointMappingButton = CreateInsertDataEndpointMappingMenu();
            groupMappingInsert.Items.Add(insertDataEndpointMappingButton);

            //Template
            IRibbonGroupViewModel groupContentControls = factory.CreateRibbonGroup("ContentControls", "AutomationIdRibbonGroupContentControls");
            groupContentControls.Items.Add(CreateCommandButton("PlainTextContentControl", OpenInsertPlainTextContentControlDialogCommand.CommandName, "AutomationIdRibbonButtonInsertPlainTextContentControl"));
            groupContentControls.Items.Add(CreateCommandButton("PictureContentControl", OpenInsertPictureContentControlDialogCommand.CommandName, "AutomationIdRibbonButtonInsertPictureContentControl"));
            groupContentControls.Items.Add(CreateCommandButton("RichTextContentControl", OpenInsertRichTextContentControlDialogCommand.CommandName, "AutomationIdRibbonButtonInsertRichTextContentControl"));
            tabMapping.Groups.Add(groupContentControls);

            IRibbonGroupViewModel groupPictures = factory.CreateRibbonGroup("Pictures", "AutomationIdRibbonGroupPictures");
            // Given the same topic constant as the PictureLinksRequested publication; its items
            // come from FillPictureLinkMenu, not from this build.
            pictureLinkMenu = factory.CreateRibbonDynamicMenu("PictureLink", null, null, "PictureLink", PictureLinksLoaderHandler.WordPictureInsertPictureLink, "AutomationIdRibbonMenuInsertPictureLink");
            groupPictures.Items.Add(pictureLinkMenu);
            tabMapping.Groups.Add(groupPictures);
        }

        /// <summary>
        /// Each entry runs its picture's command with the pair of the picture's id and name.
        /// </summary>
        private void FillPictureLinkMenu()
        {
            var pictures = new List<IPictureCommandSet>();
            // With no subscriber the list stays empty and the menu ends up with no entries.
            if (PictureLinksRequested != null)
            {
                // Subscribers add entries to the list carried in the event args; the menu is built
                // from whatever they have added once the call returns.
                PictureLinksRequested(this, new EventArgs<ICollection<IPictureCommandSet>>(pictures));
            }

            // Clearing first keeps repeated GetRibbonTabs calls from stacking duplicate entries.
            pictureLinkMenu.Items.Clear();
            foreach (IPictureCommandSet picture in pictures)
            {
                // The picture Id is appended to keep automation ids apart; for example, Id "7"
                // gives "AutomationIdRibbonButtonInsertPictureLink7".
                IRibbonMenuItemViewModel menuItem = factory.CreateRibbonMenuItem(picture.IdName, null, null, picture.IdName, picture.RibbonItemCommand, "AutomationIdRibbonButtonInsertPictureLink" + picture.Id);
                menuItem.CommandParameter = new KeyValuePair<string, string>(picture.Id, picture.IdName);
                pictureLinkMenu.Items.Add(menuItem);
            }
        }

        /// <summary>
        /// Builds a menu with one item per entry of DataEndPointTypesWithLabel, twelve in all. With
        /// a null component the items only run the insert command; with a component each item shows
        /// it first.
        /// </summary>
        private IRibbonGroupItemViewModel CreateInsertDataEndpointMappingMenu(IComponent component = null)
        {
            // The image URIs are relative resource paths into the melrotra.Solution assembly. Each
            // file must exist as a resource there or the icon cannot load.
            IRibbonMenuViewModel menu = factory.CreateRibbonMenu("DataEndPointMapping", new System.Uri("/melrotra.Solution;component/Components/DataEndpointMapping/Images/mapping_add_32.png", UriKind.Relative), new System.Uri("/melrotra.Solution;component/Components/DataEndpointMapping/Images/mapping_add_16.png", UriKind.Relative), "DataEndPointMapping", "AutomationIdRibbonButtonInsertDataEndPointMappingMenu");

            foreach (KeyValuePair<string, string> keyValuePair in DataEndPointTypesWithLabel)
            {
                string key = keyValuePair.Key;
                string value = keyValuePair.Value;

                // For example, the key "Bookmark" gives
                // "AutomationIdRibbonButtonInsertBookmarkMenuItem".
                string automationId = "AutomationIdRibbonButtonInsert" + key + "MenuItem";

                // The factory turns the key into the command that inserts a mapping of that target
                // type.
                IInsertMappingCommand addCommand = insertMappingCommandFactory.Create(key);

                // addCommand is declared inside the loop, so each lambda captures its own item's
                // command. OnShowComponent runs before Execute, so the component is shown before
                // the insert starts.
                System.Action execute = component == null ? addCommand.Execute : (System.Action)(() =>
                {
                    OnShowComponent(component);
                    addCommand.Execute();
                });

                // Only the execute action is wrapped; CanExecute stays the insert command's own,
                // so enabling is the same with or without a component.
                var relayCommand = new RelayCommand(execute, addCommand.CanExecute);

                // The visible label is the dictionary value; for example, the key
                // "DocumentVariable" shows "Document variable".
                IRibbonMenuItemViewModel menuItem = factory.CreateRibbonMenuItem(value, null, null, string.Empty, relayCommand, automationId);

                menu.Items.Add(menuItem);
            }

            return menu;
        }

        /// <summary>
        /// Resolves the IRibbonCommand bound under its topic name, and Ninject's Get throws when no
        /// such binding exists. The build runs once, so each command is resolved once and then held
        /// by its RelayCommand.
        /// </summary>
        private IRibbonButtonViewModel CreateEditButton()
        {
            IRibbonCommand editCommand = resolutionRoot.Get<IRibbonCommand>("topic://EditDataEndpointMapping");
            IRibbonButtonViewModel button = factory.CreateRibbonButton("Edit", new System.Uri("/melrotra.Solution;component/Components/DataEndpointMapping/Images/mapping_edit_32.png", UriKind.Relative), new System.Uri("/melrotra.Solution;component/Components/DataEndpointMapping/Images/mapping_edit_16.png", UriKind.Relative), "Edit", new RelayCommand(editCommand.Execute, editCommand.CanExecute), "AutomationIdRibbonButtonEditDataEndPointMapping");
            return button;
        }

        /// <summary>
        /// Same pattern as CreateEditButton, with the move-down topic, images and automation id.
        /// </summary>
        private IRibbonButtonViewModel CreateMoveDownButton()
        {
            IRibbonCommand moveDownCommand = resolutionRoot.Get<IRibbonCommand>("topic://MoveDownDataEndpointMapping");
            IRibbonButtonViewModel button = factory.CreateRibbonButton("MoveDown", new System.Uri("/melrotra.Solution;component/Components/DataEndpointMapping/Images/mapping_down_32.png", UriKind.Relative), new System.Uri("/melrotra.Solution;component/Components/DataEndpointMapping/Images/mapping_down_16.png", UriKind.Relative), "MoveDown", new RelayCommand(moveDownCommand.Execute, moveDownCommand.CanExecute), "AutomationIdRibbonButtonMoveDataEndPointMappingDown");
            return button;
        }

        /// <summary>
        /// Same pattern again for the move-up topic.
        /// </summary>
        private IRibbonButtonViewModel CreateMoveUpButton()
        {
            IRibbonCommand moveUpCommand = resolutionRoot.Get<IRibbonCommand>("topic://MoveUpDataEndpointMapping");
            IRibbonButtonViewModel button = factory.CreateRibbonButton("MoveUp", new System.Uri("/melrotra.Solution;component/Components/DataEndpointMapping/Images/mapping_up_32.png", UriKind.Relative), new System.Uri("/melrotra.Solution;component/Components/DataEndpointMapping/Images/mapping_up_16.png", UriKind.Relative), "MoveUp", new RelayCommand(moveUpCommand.Execute, moveUpCommand.CanExecute), "AutomationIdRibbonButtonMoveDataEndPointMappingUp");
            return button;
        }

        /// <summary>
        /// Keys must equal the target types the insert factory and descriptors use. For example,
        /// "melrotraCustomXmlPartProperty" matches the custom XML part descriptor's TargetType, not
        /// its element tag.
        /// </summary>
        private static readonly Dictionary<string, string> DataEndPointTypesWithLabel = new Dictionary<string, string>()
        {
            { "Bookmark", "Bookmark" },
            { "ContentControlTitle", "Content-Control plain text (Title)" },
            { "PictureContentControl", "Content-Control picture" },
            { "RichTextContentControl", "Content-Control rich text" },
            { "BuiltInDocumentProperty", "Document property (Built-in)" },
            { "CustomDocumentProperty", "Document property (Custom)" },
            { "DocumentVariable", "Document variable" },
            { "MasterProperty", "Master-Property (melrotra)" },
            { "Media", "Media (melrotra)" },
            { "SharePointMetadata", "SharePoint Metadata" },
            { "melrotraCustomXmlPartProperty", "XML part (Custom melrotra)" },
            { "View", "View (melrotra)" },
        };

        /// <summary>
        /// The non-empty check short-circuits, so the group is created only once and the same list
        /// instance is returned on every read.
        /// </summary>
        private IList<IRibbonContextualTabGroupViewModel> BuildContextualTabGroupsOrReturnExisting()
        {
            if (contextualTabGroups.Any()) return contextualTabGroups;

            IRibbonContextualTabGroupViewModel group = CreateContextualTabGroup();
            contextualTabGroups.Add(group);
            return contextualTabGroups;
        }

        private IRibbonContextualTabGroupViewModel CreateContextualTabGroup()
        {
            return factory.CreateContextualTabGroup("DataEndPointMapping", "AutomationIdRibbonContextualTabGroupDataEndPointMapping");
        }
    }
}

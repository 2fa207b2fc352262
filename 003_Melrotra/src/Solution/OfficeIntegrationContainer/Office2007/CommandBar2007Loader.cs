using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Melrotra.Solution.OfficeIntegrationContainer.Office2007;

namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    /// <summary>
    /// Turns one legacy command bar export into a tab: each control is put into a group named by
    /// its group attribute, and sub menus, dynamic menus and buttons are built from their
    /// attributes.
    /// </summary>
    public class CommandBar2007Loader : ICommandBarLoader
    {
		#region Constants

		/// <summary>
		/// The prefix for an OfficeIntegrationComand.
		/// </summary>
		private const string IdPrefix = "o";

		/// <summary>
		/// The prefix for the created groups.
		/// </summary>
        private const string CreatedGroupPrefix = "g";

        #endregion

        #region Fields

		/// <summary>
		/// The office integration factory.
		/// </summary>
		private readonly IOffice2007Factory officeIntegrationFactory;

		/// <summary>
		/// The dictionary of dynamic menus and their content-get attributes.
		/// </summary>
		private readonly IDictionary<string, string> dynamicMenuAttributes;

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandBar2007Loader" /> class.
		/// </summary>
		/// <param name="officeIntegrationFactory">The office integration factory.</param>
        public CommandBar2007Loader(IOffice2007Factory officeIntegrationFactory)
        {
            this.officeIntegrationFactory = officeIntegrationFactory;
            // Keys are lower-case command names; a command whose name matches a key becomes a
            // dynamic menu. Only the key set is read in this class, so a null value, as for
            // documentdistribute, still counts as dynamic.
            this.dynamicMenuAttributes = new Dictionary<string, string>
            {
                { "documentspecialinsert", "SubMenuContentGet_SpecialInsert" },
                { "script", "SubMenuContentGet_Script" },
                { "menushow", "SubMenuContentGet_styles" },
                { "favouritesmenu", "SubMenuContentGet_Favourites" },
                { "melrotratoolbar", "SubMenuContentGet_melrotra" },
                { "documentdistribute", null }
            };
        }

	    /// <summary>
		/// Loads the tab of the specified command bar.
		/// </summary>
		/// <param name="commandBarNode">The command bar node.</param>
		/// <returns>
		/// The loaded tab.
		/// </returns>
		public IOfficeIntegrationTab LoadTab(XElement commandBarNode)
		{
			var tabCommand = GetTab(commandBarNode);
			// Each control is placed in its group before its kind is checked, so an element that
			// is neither a sub menu nor a control still creates an empty group.
			foreach (var controlNodes in commandBarNode.Elements())
			{
				IOffice2007Group groupCommand = GetGroupOrCreateIfNotExists(tabCommand, controlNodes);

				if (IsSubMenu(controlNodes))
				{
					var menuCommand = GetMenu(controlNodes);
                    groupCommand.Children.Add(menuCommand);
				}
				else if (IsDynamicMenuOrButton(controlNodes))
				{
                    if (IsDynamicMenu(controlNodes))
                    {
                        groupCommand.Children.Add(GetDynamicMenu(controlNodes));
                    }
                    else
                    {
                        groupCommand.Children.Add(GetButton(controlNodes));
                    }
				}
			}

            return tabCommand;
		}

        private static bool IsDynamicMenuOrButton(XElement node)
        {
            return node.Name == "CommandBarControl";
        }

        private static bool IsSubMenu(XElement node)
        {
            return node.Name == "CommandBarSubMenu";
        }

		/// <summary>
		/// Gets the name of the command.
		/// </summary>
		/// <param name="commandValue">The command value.</param>
		/// <returns>
		/// The name of the command.
		/// </returns>
		private static string GetCommandName(string commandValue)
		{
			// The command is read as quoted parts; the name is the first quoted value. For
			// example, a value that splits into "Run", "Sub", then "Arg" returns "Sub" as the name
			// and "Arg" as the argument. A value with no quotes yields an empty name.
			string[] splittedStrings = commandValue.Split('"');
			if (splittedStrings.ToList().Count <= 1)
			{
				return string.Empty;
			}

			return splittedStrings[1];
		}

		/// <summary>
		/// Gets the command argument.
		/// </summary>
		/// <param name="commandValue">The command value.</param>
		/// <returns>
		/// The command argument.
		/// </returns>
		private static string GetCommandArgument(string commandValue)
		{
			string[] splittedStrings = commandValue.Split('"');
			// The argument is the second quoted value, so fewer than four parts means no argument.
			if (splittedStrings.ToList().Count <= 3)
			{
				return string.Empty;
			}

			return splittedStrings[3];
		}

		/// <summary>
		/// Gets the attribute value.
		/// </summary>
		/// <param name="node">The node.</param>
		/// <param name="attributeName">Name of the attribute.</param>
		/// <returns>
		/// The value of the attribute.
		/// </returns>
		private static string GetAttributeValue(XElement node, string attributeName)
		{
			XAttribute attribute = node.Attribute(attributeName);
			if (attribute != null)
			{
				return attribute.Value;
			}

			// A missing attribute gives an empty string, never null, so callers can compare
			// without null checks.
			return string.Empty;
		}

		/// <summary>
		/// Gets the group by label.
		/// </summary>
		/// <param name="ribbonTab">The ribbon tab.</param>
		/// <param name="groupLabel">The label.</param>
		/// <returns>The group with the specific name.</returns>
        private static IOffice2007Group GetGroupByLabel(IOfficeIntegrationTab ribbonTab, string groupLabel)
		{
            // Groups are matched by label; SingleOrDefault throws if two groups on the tab share
            // the label, and this can only happen if groups are added elsewhere.
            IOffice2007Group foundGroup = ribbonTab
				.Children.Cast<IOffice2007Group>()
                .Where(existingGroup => existingGroup.Label == groupLabel)
				.SingleOrDefault();

			return foundGroup;
		}

		/// <summary>
		/// Sets the base values.
		/// </summary>
        /// <param name="officeElement">The office element.</param>
		/// <param name="node">The node.</param>
		/// <param name="nameLabel">The name label.</param>
        private static void SetBaseValues(IOfficeIntegrationCommand officeElement, XElement node, string nameLabel)
		{
			// The o prefix keeps ids unique when the UID starts with a digit or matches another
			// item's id; a missing UID gives just "o".
			officeElement.Id = IdPrefix + GetAttributeValue(node, "UID");
			officeElement.IdName = GetAttributeValue(node, "IDName");
			officeElement.Label = GetAttributeValue(node, nameLabel);
			string status = GetAttributeValue(node, "Visible");
			// The export writes -1 for true; a missing attribute also counts as visible, and any
			// other value, such as 0, hides the item.
			officeElement.Visible = status == "-1" || status == string.Empty;
		}

		/// <summary>
		/// Gets the tab.
		/// </summary>
		/// <param name="commandBarNode">The command bar node.</param>
		/// <returns>
		/// The tab <see cref="IOffice2007Tab" /> .
		/// </returns>
		private IOffice2007Tab GetTab(XElement commandBarNode)
		{
			var tabCommand = officeIntegrationFactory.CreateTab();
			SetBaseValues(tabCommand, commandBarNode, "Name");
			tabCommand.InsertBeforeMso = GetAttributeValue(commandBarNode, "InsertBeforeMso");
			
			return tabCommand;
		}

		/// <summary>
		/// Gets the menu.
		/// </summary>
		/// <param name="node">The node.</param>
		/// <returns>The menu.</returns>
		private IOffice2007Menu GetMenu(XElement node)
		{
			IOffice2007Menu menuCommand = officeIntegrationFactory.CreateMenu();
			SetBaseValues(menuCommand, node, "Caption");
			menuCommand.Enabled = GetElementEnabled(node);
			menuCommand.ImageMso = GetAttributeValue(node, "imageMso");
			// Any size other than large, including a missing one, becomes normal.
			menuCommand.Size = GetAttributeValue(node, "size") == "large" ? "large" : "normal";
			menuCommand.Screentip = GetAttributeValue(node, "TooltipText");
			menuCommand.Image = GetAttributeValue(node, "image");

			// Every child of a sub menu is read as a button; nested sub menus are not kept as
			// menus.
			foreach (XElement contentNode in node.Elements())
			{
				var buttonCommand = GetButton(contentNode);
				menuCommand.Children.Add(buttonCommand);
			}

			return menuCommand;
		}

		/// <summary>
		/// Gets the button.
		/// </summary>
		/// <param name="node">The node.</param>
		/// <returns>The button.</returns>
		private IOffice2007Button GetButton(XElement node)
		{
            IOffice2007Button buttonCommand = officeIntegrationFactory.CreateButton();
			SetBaseValues(buttonCommand, node, "Caption");
			buttonCommand.Enabled = GetElementEnabled(node);
			buttonCommand.ImageMso = GetAttributeValue(node, "imageMso");
			buttonCommand.Size = GetAttributeValue(node, "size") == "large" ? "large" : "normal";
			buttonCommand.Screentip = GetAttributeValue(node, "TooltipText");
			buttonCommand.Image = GetAttributeValue(node, "image");
			var command = GetAttributeValue(node, "Command");
			// Always true, since GetAttributeValue never returns null; a missing command gives an
			// empty name and argument.
			if (command != null)
			{
                buttonCommand.CommandName = GetCommandName(command);
                buttonCommand.CommandArgument = GetCommandArgument(command);
			}

            return buttonCommand;
		}

        /// <summary>
        /// Gets the dynamic menu.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>The dynamicMenu.</returns>
        private IOffice2007DynamicMenu GetDynamicMenu(XElement node)
        {
            IOffice2007DynamicMenu dynamicMenuCommand = officeIntegrationFactory.CreateDynamicMenu();
            SetBaseValues(dynamicMenuCommand, node, "Caption");
            dynamicMenuCommand.Enabled = GetElementEnabled(node);
            dynamicMenuCommand.ImageMso = GetAttributeValue(node, "imageMso");
            dynamicMenuCommand.Size = GetAttributeValue(node, "size") == "large" ? "large" : "normal";
            dynamicMenuCommand.Screentip = GetAttributeValue(node, "TooltipText");
            dynamicMenuCommand.Image = GetAttributeValue(node, "image");
            var command = GetAttributeValue(node, "Command");
            if (command != null)
            {
                dynamicMenuCommand.CommandName = GetCommandName(command);
                dynamicMenuCommand.CommandArgument = GetCommandArgument(command);
            }

            return dynamicMenuCommand;
        }

        private bool IsDynamicMenu(XElement node)
        {
            // Only controls whose command name is one of the listed keys, ignoring case, become
            // dynamic menus; all others are plain buttons.
            return node.Attribute("Command") != null && ContainsDynamicMenuCommandAttribute(node);
        }

        private bool GetElementEnabled(XElement node)
        {
            var status = GetAttributeValue(node, "Enabled");
            // Same rule as visibility: -1 or missing means enabled.
            return status == "-1" || status == string.Empty;
        }

        /// <summary>
        /// Gets the group or creates it if not exists.
        /// </summary>
        /// <param name="tab">The tab.</param>
        /// <param name="node">The node.</param>
        /// <returns>The group.</returns>
        private IOffice2007Group GetGroupOrCreateIfNotExists(IOffice2007Tab tab, XElement node)
        {
            // Controls without a group attribute share one group with an empty label.
            var groupLabel = GetAttributeValue(node, "group");
            var groupCommand = GetGroupByLabel(tab, groupLabel);
            if (groupCommand == null)
            {
                groupCommand = officeIntegrationFactory.CreateGroup();
                // The group id is built from the first control's UID with a g marker, so it does
                // not equal that control's own id.
                groupCommand.Id = IdPrefix + CreatedGroupPrefix + GetAttributeValue(node, "UID");
                groupCommand.IdName = GetAttributeValue(node, "IDName");
                groupCommand.Label = groupLabel;
                groupCommand.Visible = true;
                tab.Children.Add(groupCommand);
            }

            return groupCommand;
        }

        private bool ContainsDynamicMenuCommandAttribute(XElement control)
        {
            if (control.Attribute("Command") == null)
            {
                return false;
            }

            var command = GetCommandName(control.Attribute("Command").Value);
            return dynamicMenuAttributes.ContainsKey(command.ToLowerInvariant());
        }
	}
}

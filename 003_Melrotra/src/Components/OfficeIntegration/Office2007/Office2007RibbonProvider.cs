/*
 * Builds one tab on the first GetRibbonTabs call from a derived class's label and command-name
 * tables, then returns that same list on every later call. Elements entries become buttons of the
 * insert group, Buttons and DynamicMenus entries become items of two menus in that group, and
 * DeleteCommandName feeds the base class's edit group. Each entry's command is resolved by name
 * through the resolution root at build time and wrapped in a RelayCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ninject;
using Ninject.Syntax;
using Melrotra.Components.Base;
using Melrotra.PatternBase;

namespace Melrotra.Components.OfficeIntegration.Office2007
{
    /// <summary>
    /// The ribbon of a 2007 ribbon editor, built once: a tab whose insert group adds the elements
    /// of the product's editing commands, the buttons and dynamic menus from one menu each, and
    /// the edit group with cut, copy, paste and delete. Each entry pairs a label with the name of
    /// its command's binding.
    /// </summary>
    public abstract class Office2007RibbonProvider : RibbonProvider
    {
        /// <summary>
        /// Relative WPF component path into the solution assembly's resources; Image("add_16")
        /// yields this path followed by "add_16.png".
        /// </summary>
        private const string ImagePath = "/melrotra.Solution;component/Components/OfficeIntegration/Office2007/Images/";

        private readonly IRibbonFactory factory;
        private readonly IResolutionRoot resolutionRoot;
        /// <summary>
        /// Cache of the built ribbon: empty until the first GetRibbonTabs call, then holding one
        /// tab for the provider's lifetime.
        /// </summary>
        private readonly List<IRibbonTabViewModel> tabs = new List<IRibbonTabViewModel>();
        private readonly List<IRibbonContextualTabGroupViewModel> contextualTabGroups = new List<IRibbonContextualTabGroupViewModel>();

        protected Office2007RibbonProvider(IRibbonFactory factory, IResolutionRoot resolutionRoot)
            : base(factory, resolutionRoot)
        {
            this.factory = factory;
            this.resolutionRoot = resolutionRoot;
        }

        public override IList<IRibbonContextualTabGroupViewModel> ContextualTabGroups
        {
            get { return this.contextualTabGroups; }
        }

        protected abstract string[][] Elements { get; }

        protected abstract string[][] Buttons { get; }

        protected abstract string[][] DynamicMenus { get; }

        protected abstract string DeleteCommandName { get; }

        /// <summary>
        /// The component argument is not consulted, so every component gets the same cached tab
        /// list.
        /// </summary>
        public override IList<IRibbonTabViewModel> GetRibbonTabs(IComponent component)
        {
            if (this.tabs.Any())
            {
                return this.tabs;
            }

            var tab = this.factory.CreateRibbonTab("Ribbon", "AutomationIdRibbonTabRibbon");
            var insertGroup = this.CreateInsertGroup();
            foreach (var element in this.Elements)
            {
                // Every element uses the same add icons. Index 0 is passed as the label and as the
                // fourth argument, and index 1 selects the command binding.
                insertGroup.Items.Add(this.factory.CreateRibbonButton(element[0], Image("add_32"), Image("add_16"), element[0], this.CreateCommand(element[1]), "AutomationIdRibbonButton" + element[0]));
            }

            insertGroup.Items.Add(this.CreateMenu("Buttons", this.Buttons));
            insertGroup.Items.Add(this.CreateMenu("DynamicMenus", this.DynamicMenus));
            tab.Groups.Add(insertGroup);
            tab.Groups.Add(this.CreateContextualEditGroupWithCutCopyPasteDelete(this.DeleteCommandName));
            this.tabs.Add(tab);
            return this.tabs;
        }

        private static Uri Image(string name)
        {
            return new Uri(ImagePath + name + ".png", UriKind.Relative);
        }

        private IRibbonMenuViewModel CreateMenu(string label, IEnumerable<string[]> entries)
        {
            var menu = this.factory.CreateRibbonMenu(label, Image("add_32"), Image("add_16"), label, "AutomationIdRibbonMenu" + label);
            foreach (var entry in entries)
            {
                menu.Items.Add(this.factory.CreateRibbonMenuItem(entry[0], Image("add_32"), Image("add_16"), entry[0], this.CreateCommand(entry[1]), "AutomationIdRibbonMenuItem" + entry[0]));
            }

            return menu;
        }

        /// <summary>
        /// In Ninject a named Get that finds no matching binding throws, so a missing command name
        /// surfaces while the ribbon is first built. The RelayCommand delegates to this one command
        /// instance for its whole life.
        /// </summary>
        private RelayCommand CreateCommand(string commandName)
        {
            var command = this.resolutionRoot.Get<IRibbonCommand>(commandName);
            return new RelayCommand(command.Execute, command.CanExecute);
        }
    }
}

/*
 * Builds a ribbon tab with one group of two buttons, each reaching its command by the name the
 * component module binds it under. One button opens the file dialog; the other imports from the
 * chosen file. Keeping the tabs in a field makes every call return the same objects.
 */
using System.Collections.Generic;
using Melrotra.Components.Base;
using Ninject.Syntax;

namespace Melrotra.Components.WordStylesImport
{
    /// <summary>
    /// The Word styles tab: select the source file, then import its styles. Built on the first
    /// request; the same list is returned afterwards.
    /// </summary>
    public class ImportWordStylesRibbonProvider : RibbonProvider
    {
        /// <summary>
        /// Kept as well as handed to the base, because GetRibbonTabs makes the tab and group with
        /// it.
        /// </summary>
        private readonly IRibbonFactory factory;
        private readonly List<IRibbonTabViewModel> tabs = new List<IRibbonTabViewModel>();

        public ImportWordStylesRibbonProvider(IRibbonFactory factory, IResolutionRoot resolutionRoot)
            : base(factory, resolutionRoot)
        {
            this.factory = factory;
        }

        public override IList<IRibbonContextualTabGroupViewModel> ContextualTabGroups
        {
            // A new empty list on each read, so the component never has contextual tabs.
            get { return new List<IRibbonContextualTabGroupViewModel>(); }
        }

        public override IList<IRibbonTabViewModel> GetRibbonTabs(IComponent component)
        {
            if (this.tabs.Count == 0)
            {
                var tab = this.factory.CreateRibbonTab("WordStyles", "AutomationIdRibbonTabWordStyles");
                var group = this.factory.CreateRibbonGroup("Import", "AutomationIdRibbonGroupImportWordStyles");
                // The command name is the same constant the module binds the select command under,
                // so the two stay in step.
                group.Items.Add(this.CreateCommandButton("SelectFile", ImportWordStylesCommandNames.SelectSourceFile, "AutomationIdRibbonButtonSelectWordStylesSourceFile"));
                group.Items.Add(this.CreateCommandButton("Import", ImportWordStylesCommandNames.Import, "AutomationIdRibbonButtonImportWordStyles"));
                tab.Groups.Add(group);
                this.tabs.Add(tab);
            }

            return this.tabs;
        }
    }
}

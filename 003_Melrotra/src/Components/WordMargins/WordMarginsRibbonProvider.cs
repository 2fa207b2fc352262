using System.Collections.Generic;
using System.Linq;
using Melrotra.Components.Base;
using Ninject.Syntax;

namespace Melrotra.Components.WordMargins
{
    /// <summary>
    /// The margins tab: its edit group cuts, copies, pastes and deletes the selected item. Built
    /// once; later calls return the same tabs.
    /// </summary>
    public class WordMarginsRibbonProvider : RibbonProvider
    {
        private readonly IRibbonFactory factory;
        private readonly List<IRibbonTabViewModel> tabs = new List<IRibbonTabViewModel>();
        private readonly List<IRibbonContextualTabGroupViewModel> contextualTabGroups = new List<IRibbonContextualTabGroupViewModel>();

        public WordMarginsRibbonProvider(IRibbonFactory factory, IResolutionRoot resolutionRoot)
            : base(factory, resolutionRoot)
        {
            this.factory = factory;
        }

        /// <summary>
        /// The margins have no contextual tabs.
        /// </summary>
        public override IList<IRibbonContextualTabGroupViewModel> ContextualTabGroups
        {
            get
            {
                return this.contextualTabGroups;
            }
        }

        public override IList<IRibbonTabViewModel> GetRibbonTabs(IComponent component)
        {
            if (!this.tabs.Any())
            {
                var tab = this.factory.CreateRibbonTab("Margins", "AutomationIdRibbonTabWordMargins");
                tab.Groups.Add(this.CreateContextualEditGroupWithCutCopyPasteDelete(WordMarginsComponentModule.DeleteWordMarginItemCommand));
                this.tabs.Add(tab);
            }

            return this.tabs;
        }
    }
}

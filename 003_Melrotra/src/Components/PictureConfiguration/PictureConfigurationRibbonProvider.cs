using System.Collections.Generic;
using System.Linq;
using Ninject.Syntax;
using Melrotra.Components.Base;

namespace Melrotra.Components.PictureConfiguration
{
    /// <summary>
    /// The pictures tab, whose edit group cuts, copies, pastes and deletes the selected node. Built
    /// once; later calls return the same tabs.
    /// </summary>
    public class PictureConfigurationRibbonProvider : RibbonProvider
    {
        private readonly IRibbonFactory factory;
        private readonly List<IRibbonTabViewModel> tabs = new List<IRibbonTabViewModel>();
        private readonly List<IRibbonContextualTabGroupViewModel> contextualTabGroups = new List<IRibbonContextualTabGroupViewModel>();

        public PictureConfigurationRibbonProvider(IRibbonFactory factory, IResolutionRoot resolutionRoot)
            : base(factory, resolutionRoot)
        {
            this.factory = factory;
        }

        /// <summary>
        /// The pictures have no contextual tabs.
        /// </summary>
        public override IList<IRibbonContextualTabGroupViewModel> ContextualTabGroups
        {
            get { return this.contextualTabGroups; }
        }

        public override IList<IRibbonTabViewModel> GetRibbonTabs(IComponent component)
        {
            if (!this.tabs.Any())
            {
                var tab = this.factory.CreateRibbonTab("Pictures", "AutomationIdRibbonTabPictures");
                tab.Groups.Add(this.CreateContextualEditGroupWithCutCopyPasteDelete(PictureConfigurationComponentModule.DeleteItemCommand));
                this.tabs.Add(tab);
            }

            return this.tabs;
        }
    }
}

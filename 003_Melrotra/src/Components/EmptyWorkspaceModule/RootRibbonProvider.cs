using System.Collections.Generic;
using System.Linq;
using Ninject.Syntax;
using Melrotra.Common;
using Melrotra.PatternBase;
using Melrotra.Components.Base;

namespace Melrotra.Components.EmptyWorkspaceModule
{
    /// <summary>
    /// Ribbon provider for the root module.
    /// </summary>
    public class RootRibbonProvider : RibbonProvider
    {
        #region Fields

        private readonly IRibbonFactory _factory;
        private readonly IList<IRibbonTabViewModel> _tabs;
        private readonly IList<IRibbonContextualTabGroupViewModel> _contextualTabGroups;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="factory">The ribbon factory to use when creating ribbon buttons.</param>
        /// <param name="resolutionRoot">The resolution root.</param>
        public RootRibbonProvider(IRibbonFactory factory, IResolutionRoot resolutionRoot)
            : base(factory, resolutionRoot)
        {
            // Kept alongside the base class copy because tab creation here uses it directly.
            _factory = factory;
                  _tabs = new List<IRibbonTabViewModel>();
            _contextualTabGroups = new List<IRibbonContextualTabGroupViewModel>();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the ribbon contextual tab groups.
        /// </summary>
        public override IList<IRibbonContextualTabGroupViewModel> ContextualTabGroups
        {
            // The list is never filled, so this always returns the same empty list instance.
            get { return BuildContextualTabGroupsOrReturnExisting(); }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Gets the ribbon tabs.
        /// </summary>
        /// <returns>The ribbon tabs.</returns>
        public override IList<IRibbonTabViewModel> GetRibbonTabs(IComponent component)
        {
            return BuildRibbonTabsOrReturnExisting(component);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the ribbon tabs or returns the existing ribbon tabs.
        /// </summary>
        /// <returns>The tabs.</returns>
        private IList<IRibbonTabViewModel> BuildRibbonTabsOrReturnExisting(IComponent component)
        {
            // The tabs is static, so only build once.
            if (_tabs.Any())
            {
                // Later calls return the same list and ignore their component, so tabs built for
                // the first component are reused for all.
                return _tabs;
            }

            IRibbonTabViewModel homeTab = CreateHomeTab();
            IRibbonGroupViewModel editTabGroup = CreateEditTabGroup();
            IRibbonButtonViewModel cutButton = CreateCutButton();
            IRibbonButtonViewModel copyButton = CreateCopyButton();
            IRibbonButtonViewModel pasteButton = CreatePasteButton();
            
            // The order added is the order shown in the group: cut, copy, paste.
            editTabGroup.Items.Add(cutButton);
            editTabGroup.Items.Add(copyButton);
            editTabGroup.Items.Add(pasteButton);

            homeTab.Groups.Add(editTabGroup);
            // Filling _tabs is what makes later calls skip building, so it must stay the last
            // step.
            _tabs.Add(homeTab);

            return _tabs;
        }

          /// <summary>
        /// Builds the ribbon contextual tab or returns the existing ribbon contextual tab groups.
        /// </summary>
        /// <returns>The ribbon contextual tab groups.</returns>
        private IList<IRibbonContextualTabGroupViewModel> BuildContextualTabGroupsOrReturnExisting()
        {
            // No contextual tab for this component, so only build once.
            if (_contextualTabGroups.Any())
            {
                return _contextualTabGroups;
            }

            return _contextualTabGroups;
        }

        /// <summary>
        /// Creates the home tab.
        /// </summary>
        /// <returns>The home tab.</returns>
        private IRibbonTabViewModel CreateHomeTab()
        {
            // The second argument is the automation id; UI tests may look the tab up by it.
            return _factory.CreateRibbonTab("Home", "AutomationIdRibbonTabHome");
        }

        #endregion
    }
}

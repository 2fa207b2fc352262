/*
 * Builds the users ribbon on its first request and keeps it in a list that later calls hand back.
 * The edit group and delete button come from base class helpers, and the button is tied to the
 * delete command by its name.
 */
using System.Collections.Generic;
using System.Linq;
using Ninject.Syntax;
using Melrotra.Components.Base;

namespace Melrotra.Components.Users
{
    /// <summary>
    /// The users tab, whose edit group deletes the selected user. Built once; later calls return
    /// the same tabs.
    /// </summary>
    public class UsersRibbonProvider : RibbonProvider
    {
        private readonly IRibbonFactory factory;
        /// <summary>
        /// Filled once, by the first GetRibbonTabs call; it is empty before that call.
        /// </summary>
        private readonly List<IRibbonTabViewModel> tabs = new List<IRibbonTabViewModel>();
        /// <summary>
        /// Nothing adds to this list, so it stays empty.
        /// </summary>
        private readonly List<IRibbonContextualTabGroupViewModel> contextualTabGroups = new List<IRibbonContextualTabGroupViewModel>();

        public UsersRibbonProvider(IRibbonFactory factory, IResolutionRoot resolutionRoot)
            : base(factory, resolutionRoot)
        {
            this.factory = factory;
        }

        /// <summary>
        /// The users have no contextual tabs.
        /// </summary>
        public override IList<IRibbonContextualTabGroupViewModel> ContextualTabGroups
        {
            get { return contextualTabGroups; }
        }

        public override IList<IRibbonTabViewModel> GetRibbonTabs(IComponent component)
        {
            // The component argument is not read, so every caller gets this same list instance.
            if (tabs.Any())
            {
                return tabs;
            }

            var tab = factory.CreateRibbonTab("Users", "AutomationIdRibbonTabUsers");
            var editGroup = CreateEditTabGroup();
            editGroup.Items.Add(CreateDeleteButton(UsersModule.DeleteUserCommand));
            tab.Groups.Add(editGroup);
            tabs.Add(tab);
            return tabs;
        }
    }
}

using System.Collections.Generic;
using Melrotra.PatternBase;

namespace Melrotra.Components
{
    /// <summary>
    /// Default implementation of <see cref="IRibbonProvider"/>.
    /// </summary>
    public class DefaultRibbonProvider : IRibbonProvider
    {
        #region IRibbonProvider Members

        /// <summary>
        /// Gets the ribbon contextual tab groups.
        /// </summary>
        /// <value>The ribbon contextual tab groups.</value>
        public IList<IRibbonContextualTabGroupViewModel> ContextualTabGroups 
        { 
            get 
            {
                // A new empty list on each read, so additions by a caller are never kept or seen
                // by anyone else.
                return new List<IRibbonContextualTabGroupViewModel>(); 
            }
        }

        /// <summary>
        /// Gets the ribbon tabs.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <returns>The ribbon tabs.</returns>
        public IList<IRibbonTabViewModel> GetRibbonTabs(IComponent component)
        {
            // The component is ignored; every component gets no tabs from this provider.
            return new List<IRibbonTabViewModel>();
        }

        #endregion
    }
}

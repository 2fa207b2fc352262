/*
 * Root of the ribbon model: a tab list created in the constructor, never replaced, and saved in
 * list order.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer
{
    using System.Collections.Generic;

    public class OfficeIntegration : IOfficeIntegration
    {
        public OfficeIntegration()
        {
            this.Tabs = new List<IOfficeIntegrationTab>();
        }

        public ICollection<IOfficeIntegrationTab> Tabs { get; private set; }
    }
}

/*
 * Adds a child command collection to the command base; the list is created once and its reference
 * cannot be replaced, so load strategies fill it in place.
 */
using System.Collections.Generic;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public abstract class OfficeIntegrationCommandContainer : OfficeIntegrationCommand, IOfficeIntegrationCommandContainer, IOfficeIntegrationCommand
    {
        protected OfficeIntegrationCommandContainer()
        {
            this.Children = new List<IOfficeIntegrationCommand>();
        }

        public System.Collections.Generic.ICollection<IOfficeIntegrationCommand> Children { get; private set; }
    }
}

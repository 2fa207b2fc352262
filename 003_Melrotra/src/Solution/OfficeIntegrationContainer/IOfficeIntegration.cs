/*
 * Holds the collection of tabs that make up an office integration.
 */
using System.Collections.Generic;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public interface IOfficeIntegration 
    {
        ICollection<IOfficeIntegrationTab> Tabs { get; }
    }
}

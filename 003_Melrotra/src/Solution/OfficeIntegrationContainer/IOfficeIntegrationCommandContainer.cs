/*
 * A command that also owns child commands, which lets tabs, menus and galleries nest.
 */
using System.Collections.Generic;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public interface IOfficeIntegrationCommandContainer : IOfficeIntegrationCommand
    {
        ICollection<IOfficeIntegrationCommand> Children { get; }
    }
}

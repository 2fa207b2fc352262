/*
 * Turns a command bar Xml node into one office integration tab.
 */
using System.Xml.Linq;


namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public interface ICommandBarLoader
    {
        IOfficeIntegrationTab LoadTab(XElement commandBarNode);
    }
}

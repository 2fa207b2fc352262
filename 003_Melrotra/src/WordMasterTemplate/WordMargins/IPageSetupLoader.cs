/*
 * Fills an existing page setup from its XML node rather than returning a new one.
 */
using System.Xml.Linq;

namespace Melrotra.WordMasterTemplate.WordMargins
{
    public interface IPageSetupLoader
    {
        void Load(XElement pageSetupNode, IPageSetup pageSetup);
    }
}

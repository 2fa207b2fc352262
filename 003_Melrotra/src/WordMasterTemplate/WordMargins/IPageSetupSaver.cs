/*
 * Turns a page setup into an XML element.
 */
using System.Xml.Linq;

namespace Melrotra.WordMasterTemplate.WordMargins
{
    public interface IPageSetupSaver
    {
        XElement Save(IPageSetup pageSetup);
    }
}

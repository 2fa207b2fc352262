/*
 * Renders one Office 2007 tab as an Xml element for a given culture and default namespace.
 */
using System.Globalization;
using System.Xml.Linq;

namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    public interface IOffice2007TabTranslator
    {
        XElement TranslateTab(IOffice2007Tab tab, CultureInfo language, XNamespace defaultNamespace);
    }
}

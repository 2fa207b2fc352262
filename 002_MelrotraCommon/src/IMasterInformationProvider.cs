/*
 * Declares two parameterless reads, each of which returns one XElement.
 */
using System.Xml.Linq;

namespace Melrotra.Common
{
    public interface IMasterInformationProvider
    {
        XElement GetMasterLocation();
        XElement GetMasterRootConnectors();
    }
}

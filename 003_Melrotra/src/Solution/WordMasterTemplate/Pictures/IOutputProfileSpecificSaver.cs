/*
 * Writes one output profile specific out as an XML element.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.WordMasterTemplate.Pictures
{
    public interface IOutputProfileSpecificSaver
    {
        XElement Save(IOutputProfileSpecific outputProfileSpecific);
    }
}

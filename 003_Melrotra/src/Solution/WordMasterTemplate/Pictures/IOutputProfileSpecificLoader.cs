/*
 * Reads one output profile specific from its XML node.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.WordMasterTemplate.Pictures
{
    public interface IOutputProfileSpecificLoader
    {
        IOutputProfileSpecific Load(XElement outputProfileSpecificNode);
    }
}

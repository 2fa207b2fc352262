/*
 * Builds an output profile from its XML element.
 */
using System.Xml.Linq;

namespace Melrotra.WordMasterTemplate.PaperSettings
{
    public interface IOutputProfileLoader
    {
        IOutputProfile Load(XElement outputProfileElement);
    }
}

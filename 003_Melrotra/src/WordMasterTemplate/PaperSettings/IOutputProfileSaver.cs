/*
 * Turns an output profile into an XML element.
 */
using System.Xml.Linq;

namespace Melrotra.WordMasterTemplate.PaperSettings
{
    public interface IOutputProfileSaver
    {
        XElement Save(IOutputProfile outputProfile);
    }
}

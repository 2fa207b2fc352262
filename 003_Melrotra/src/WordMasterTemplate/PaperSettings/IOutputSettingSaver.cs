/*
 * Turns an output setting into an XML element.
 */
using System.Xml.Linq;

namespace Melrotra.WordMasterTemplate.PaperSettings
{
    public interface IOutputSettingSaver
    {
        XElement Save(IOutputSetting outputSetting);
    }
}

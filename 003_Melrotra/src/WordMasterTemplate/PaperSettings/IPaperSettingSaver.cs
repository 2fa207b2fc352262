/*
 * Turns a paper setting into an XML element.
 */
using System.Xml.Linq;

namespace Melrotra.WordMasterTemplate.PaperSettings
{
    public interface IPaperSettingSaver
    {
        XElement Save(IPaperSetting paperSetting);
    }
}

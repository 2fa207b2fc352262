/*
 * Builds a paper setting from its XML element.
 */
using System.Xml.Linq;

namespace Melrotra.WordMasterTemplate.PaperSettings
{
    public interface IPaperSettingLoader
    {
        IPaperSetting Load(XElement paperSettingElement);
    }
}

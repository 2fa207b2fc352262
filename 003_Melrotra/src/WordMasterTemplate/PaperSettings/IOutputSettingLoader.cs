/*
 * Builds an output setting from its XML element.
 */
using System.Xml.Linq;

namespace Melrotra.WordMasterTemplate.PaperSettings
{
    public interface IOutputSettingLoader
    {
        IOutputSetting Load(XElement outputSettingElement);
    }
}

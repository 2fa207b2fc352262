using System.Xml.Linq;

namespace Melrotra.CustomDialog
{
    /// <summary>
    /// UI element that reads and writes its settings through an XElement, identified by a get-only
    /// id.
    /// </summary>
    public interface IUiElementSavableSettings
    {
        string GetUiElementId { get; }
        void GetSettings(XElement settings);
        void SetSettings(XElement settings);
    }
}

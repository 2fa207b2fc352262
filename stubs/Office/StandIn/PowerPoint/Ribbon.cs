// Plain stand-in for PowerPoint's side of an add-in's ribbon: the controls it builds from the
// add-in's custom UI and hands to the callbacks, and the ribbon it hands to the onLoad callback.
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace OfficeStandIn.PowerPoint
{
    /// <summary>
    /// A control of the custom UI, in the window it is used in.
    /// </summary>
    public class RibbonControl : IRibbonControl
    {
        public RibbonControl(string id, string tag, DocumentWindow context)
        {
            this.Id = id;
            this.Tag = tag;
            this.Context = context;
        }

        public string Id { get; }

        public dynamic Context { get; }

        public string Tag { get; }

        /// <summary>
        /// The control of that id in the custom UI markup, with the tag the markup gives it.
        /// </summary>
        public static RibbonControl FromCustomUI(string customUI, string id, DocumentWindow context)
        {
            var element = XDocument.Parse(customUI).Descendants().Single(descendant => (string)descendant.Attribute("id") == id);
            return new RibbonControl(id, (string)element.Attribute("tag"), context);
        }
    }

    /// <summary>
    /// The ribbon as the add-in can ask it to query its callbacks again; with nothing drawn, the
    /// next question is asked anyway.
    /// </summary>
    public class RibbonUI : IRibbonUI
    {
        public void Invalidate()
        {
        }

        public void InvalidateControl(string ControlID)
        {
        }
    }
}

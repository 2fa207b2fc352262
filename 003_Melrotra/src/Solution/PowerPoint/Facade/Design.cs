namespace Melrotra.Solution.PowerPoint.Facade
{
    using System;
    using System.Xml.Linq;

    using Microsoft.Office.Core;

    using Melrotra.Common;
    using Melrotra.Solution.PowerPoint.Interface;

    using PowerPointInterop = Microsoft.Office.Interop.PowerPoint;

    /// <summary>
    /// Represents a design facade object.
    /// </summary>
    public class Design : IDesign
    {
        /// <summary>
        /// Root element name of the custom XML part that holds the theme id in the slide master's
        /// customer data.
        /// </summary>
        private const string DesignThemeIdCustomXmlPartName = "DesignTheme";
        private readonly IPowerPointFactory powerPointFactory;
        private readonly ILegacyLogger logger;
        private PowerPointInterop.Design powerPointDesign;

        /// <summary>
        /// Initializes a new instance of the <see cref="Design"/> class.
        /// </summary>
        /// <param name="powerPointFactory">The power point factory.</param>
        /// <param name="logger">The logger.</param>
        public Design(IPowerPointFactory powerPointFactory, ILegacyLogger logger)
        {
            this.powerPointFactory = powerPointFactory;
            this.logger = logger;
        }

        /// <summary>Gets the design object.</summary>
        public object DesignObject
        {
            get
            {
                return this.powerPointDesign;
            }
        }

        /// <summary>Gets the slide master.</summary>
        public IMaster SlideMaster
        {
            get
            {
                return this.powerPointFactory.CreateMaster(this.powerPointDesign.SlideMaster);
            }
        }

        /// <summary>
        /// Gets or sets the theme id.
        /// </summary>
        /// <value>The theme id.</value>
        public string ThemeId
        {
            get
            {
                // Null when no part in the master's customer data has this root element.
                return this.GetCustomXmlPartValue(DesignThemeIdCustomXmlPartName);
            }

            set
            {
                this.SetCustomXmlPartValue(DesignThemeIdCustomXmlPartName, value);
            }
        }

        /// <summary>Initializes the specified power point design object.</summary>
        /// <param name="powerPointDesign">The design object.</param>
        public void Initialize(object powerPointDesign)
        {
            // DesignObject, SlideMaster and ThemeId all read this field, so they only work after
            // Initialize.
            this.powerPointDesign = powerPointDesign.CastTo<PowerPointInterop.Design>();
        }

        #region Destructors

        /// <summary>
        /// Releases the specified Microsoft Office object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When overridden in a derived class, releases the unmanaged resources used by the <see cref="T:System.Windows.Automation.Peers.AutomationPeer"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            this.powerPointDesign.ReleaseComObjectIfNotNull();
            this.powerPointDesign = null;
            this.logger.ComOperation("PowerPoint-Design object released.");
        }

        #endregion

        private void SetCustomXmlPartValue(string customXmlPartElementName, string value)
        {
            // The value lives in the slide master's customer data, so it is saved with the
            // presentation and seen by every wrapper of the same design.
            var customXmlPart = this.GetCustomXmlPartByName(customXmlPartElementName, this.powerPointDesign.SlideMaster.CustomerData);
            if (customXmlPart != null)
            {
                // A part that holds XML takes no other, so the part with this root is replaced.
                customXmlPart.Delete();
            }

            var newCustomXmlPart = this.powerPointDesign.SlideMaster.CustomerData.Add();
            // The value becomes the element text. A null value gives an empty element such as
            // <DesignTheme></DesignTheme>.
            newCustomXmlPart.LoadXML(string.Format("<{0}>{1}</{0}>", customXmlPartElementName, value));
        }

        private string GetCustomXmlPartValue(string customXmlPartElementName)
        {
            var element = this.GetCustomXmlPartElementByName(customXmlPartElementName, this.powerPointDesign.SlideMaster.CustomerData);
            if (element == null)
            {
                return null;
            }

            return element.Value;
        }

        private XElement GetCustomXmlPartElementByName(string elementName, PowerPointInterop.CustomerData customerData)
        {
            var part = this.GetCustomXmlPartByName(elementName, customerData);
            return part == null ? null : XElement.Parse(part.XML);
        }

        private CustomXMLPart GetCustomXmlPartByName(string elementName, PowerPointInterop.CustomerData customerData)
        {
            foreach (CustomXMLPart part in customerData)
            {
                // The string converts to an XName with no namespace, so only a root of that local
                // name in no namespace matches. The first match wins and later parts with the same
                // root are ignored. A part whose XML cannot be parsed makes XElement.Parse throw
                // and ends the lookup.
                if (XElement.Parse(part.XML).Name == elementName)
                {
                    return part;
                }
            }

            return null;
        }
    }
}

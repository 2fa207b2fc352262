// Plain stand-in for PowerPoint's designs, masters, layouts and the custom XML parts of a
// master's customer data, kept in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Interop = Microsoft.Office.Interop.PowerPoint;

namespace OfficeStandIn.PowerPoint
{
    public class Designs : Interop.Designs
    {
        internal List<Design> Items { get; } = new List<Design>();

        public int Count => this.Items.Count;

        public IEnumerator GetEnumerator()
        {
            return new List<Design>(this.Items).GetEnumerator();
        }
    }

    /// <summary>
    /// A design, named after the theme it was made from, with its slide master.
    /// </summary>
    public class Design : Interop.Design
    {
        internal Design(Presentation presentation, string name)
        {
            this.Name = name;
            this.SlideMaster = new Master(presentation, this);
        }

        public string Name { get; }

        public Master SlideMaster { get; }

        Interop.Master Interop.Design.SlideMaster => this.SlideMaster;
    }

    /// <summary>
    /// A master: its shapes, its layouts (slide masters only) and its customer data.
    /// </summary>
    public class Master : Interop.Master
    {
        internal Master(Presentation presentation, Design design = null)
        {
            this.Shapes = new Shapes(presentation, null);
            this.CustomLayouts = new CustomLayouts(presentation, design);
        }

        public Shapes Shapes { get; }

        Interop.Shapes Interop.Master.Shapes => this.Shapes;

        public CustomLayouts CustomLayouts { get; }

        Interop.CustomLayouts Interop.Master.CustomLayouts => this.CustomLayouts;

        public CustomerData CustomerData { get; } = new CustomerData();

        Interop.CustomerData Interop.Master.CustomerData => this.CustomerData;
    }

    /// <summary>
    /// The layouts of a master, found by one-based index or by name.
    /// </summary>
    public class CustomLayouts : Interop.CustomLayouts
    {
        private readonly Presentation presentation;
        private readonly Design design;

        internal CustomLayouts(Presentation presentation, Design design)
        {
            this.presentation = presentation;
            this.design = design;
        }

        public int Count => this.Items.Count;

        internal List<CustomLayout> Items { get; } = new List<CustomLayout>();

        public Interop.CustomLayout this[object Index] => Index is string name ? this.Items.First(layout => layout.Name == name) : this.Items[Convert.ToInt32(Index) - 1];

        /// <summary>
        /// Takes a name and always appends the new layout at the end, whereas PowerPoint's Add
        /// takes the one-based index to insert the layout at.
        /// </summary>
        public CustomLayout Add(string name)
        {
            var layout = new CustomLayout(this.presentation, this.design) { Name = name };
            this.Items.Add(layout);
            return layout;
        }

        public IEnumerator GetEnumerator()
        {
            return new List<CustomLayout>(this.Items).GetEnumerator();
        }
    }

    public class CustomLayout : Interop.CustomLayout
    {
        internal CustomLayout(Presentation presentation, Design design)
        {
            this.Design = design;
            this.Shapes = new Shapes(presentation, null);
        }

        public Design Design { get; }

        public Shapes Shapes { get; }

        Interop.Shapes Interop.CustomLayout.Shapes => this.Shapes;

        public string Name { get; set; }
    }

    public class CustomerData : Interop.CustomerData
    {
        internal List<CustomXMLPart> Items { get; } = new List<CustomXMLPart>();

        /// <summary>
        /// A new part, which takes its XML once through LoadXML.
        /// </summary>
        public CustomXMLPart Add()
        {
            var part = new CustomXMLPart(this);
            this.Items.Add(part);
            return part;
        }

        Microsoft.Office.Core.CustomXMLPart Interop.CustomerData.Add() => this.Add();

        public IEnumerator GetEnumerator()
        {
            return new List<CustomXMLPart>(this.Items).GetEnumerator();
        }
    }

    public class CustomXMLPart : Microsoft.Office.Core.CustomXMLPart
    {
        private readonly CustomerData owner;

        internal CustomXMLPart(CustomerData owner)
        {
            this.owner = owner;
        }

        public string XML { get; private set; } = string.Empty;

        /// <summary>
        /// Takes well-formed XML into a part that holds none yet.
        /// </summary>
        public bool LoadXML(string XML)
        {
            if (this.XML.Length > 0)
            {
                throw new COMException("The part already holds XML.");
            }

            this.XML = XElement.Parse(XML).ToString(SaveOptions.DisableFormatting);
            return true;
        }

        public void Delete()
        {
            this.owner.Items.Remove(this);
        }
    }
}

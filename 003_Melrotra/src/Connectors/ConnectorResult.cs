/*
 * Holds one connector search hit: a label, an optional preview bitmap and the item path, with the
 * strings starting empty rather than null.
 */
using System.Drawing;

namespace Melrotra.Connectors
{
    public class ConnectorResult : IConnectorResult
    {
        public ConnectorResult() 
        {
            Label = string.Empty;
            ItemPreview = null;
            ItemPath = string.Empty;
        }

        public string Label { get; set; }

        public Bitmap ItemPreview { get; set; }

        public string ItemPath { get; set; }
    }
}

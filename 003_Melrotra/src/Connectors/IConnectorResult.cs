using System.Drawing;

namespace Melrotra.Connectors
{
    /// <summary>
    /// One connector hit: label, preview bitmap and item path.
    /// </summary>
    public interface IConnectorResult
    {
        string Label { get; set; }
        Bitmap ItemPreview { get; set; }
        string ItemPath { get; set; }
    }
}

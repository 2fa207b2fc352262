/*
 * Lists presentation save formats; this enum is distinct from the Word SaveFormat.
 */
namespace Melrotra.Solution.PowerPoint.Interface
{
    public enum SaveFormat
    {
        FormatDefault,
        FormatPresentation,
        FormatShow,
        FormatTemplate,
        FormatXMLPresentation
    }
}

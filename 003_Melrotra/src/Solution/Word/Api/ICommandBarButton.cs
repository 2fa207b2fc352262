/*
 * Describes a command bar button, exposing its caption, face id, group start, enabled state,
 * OnAction macro name, style, tag, tooltip and visibility.
 */
using Melrotra.Office.Interface;

namespace Melrotra.Solution.Word.Api
{
    public interface ICommandBarButton : IOfficeFacadeObject
    {
        string Caption { get; set; }
        int FaceId { get; set; }
        bool BeginGroup { get; set; }
        bool Enabled { get; set; }
        string OnAction { get; set; }
        int Style { get; set; }
        string Tag { get; set; }
        string ToolTipText { get; set; }
        bool Visible { get; set; }
    }
}

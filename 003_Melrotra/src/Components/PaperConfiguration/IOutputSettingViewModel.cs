/*
 * Four editable text fields of one output setting: name, type, source and label.
 */
namespace Melrotra.Components.PaperConfiguration
{
    public interface IOutputSettingViewModel
    {
        string Name { get; set; }
        string Type { get; set; }
        string Source { get; set; }
        string Label { get; set; }
    }
}

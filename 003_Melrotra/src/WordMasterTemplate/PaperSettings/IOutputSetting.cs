/*
 * Holds an output setting's name, type and source as strings.
 */
namespace Melrotra.WordMasterTemplate.PaperSettings
{
    public interface IOutputSetting
    {
        string Name { get; set; }
        string Type { get; set; }
        string Source { get; set; }
    }
}

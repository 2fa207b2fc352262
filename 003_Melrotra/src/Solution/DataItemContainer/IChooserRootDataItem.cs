/*
 * A data item that carries nine independent boolean flags, one for each chooser or smart objects
 * surface in PowerPoint, Word and the tray menu, and each can be read and set on its own.
 */
namespace Melrotra.Solution.DataItemContainer
{
    public interface IChooserRootDataItem : IDataItem
    {
        bool ShowInContentChooserPowerPoint { get; set; }
        bool ShowInPowerPointSmartObjects { get; set; }
        bool ShowInContentChooserWord { get; set; }
        bool ShowInTemplateChooserPowerPointSmartContentManager { get; set; }
        bool ShowInTemplateChooserWordSmartContentManager { get; set; }
        bool ShowInTemplateChooserPowerPoint { get; set; }
        bool ShowInTemplateChooserWordSmartTemplateManager { get; set; }
        bool ShowInTemplateChooserTrayMenu { get; set; }
        bool ShowInTemplateChooserWord { get; set; }
    }
}

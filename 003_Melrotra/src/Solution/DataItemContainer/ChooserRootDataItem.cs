/*
 * A data item for a chooser root, with one boolean flag for each chooser view the root should
 * appear in. DataItemHandler sets each flag from one ShowIn attribute, and every flag defaults to
 * false.
 */
namespace Melrotra.Solution.DataItemContainer
{
    public class ChooserRootDataItem : DataItem, IChooserRootDataItem
    {
        public bool ShowInContentChooserPowerPoint { get; set; }
        public bool ShowInPowerPointSmartObjects { get; set; }
        public bool ShowInContentChooserWord { get; set; }
        public bool ShowInTemplateChooserPowerPointSmartContentManager { get; set; }
        public bool ShowInTemplateChooserWordSmartContentManager { get; set; }
        public bool ShowInTemplateChooserPowerPoint { get; set; }
        public bool ShowInTemplateChooserWordSmartTemplateManager { get; set; }
        public bool ShowInTemplateChooserTrayMenu { get; set; }
        public bool ShowInTemplateChooserWord { get; set; }
    }
}

/*
 * Contract and plain implementation for one custom field row: Id links it back to the custom
 * field, Label is display text and ShowCustomField is the value the presenter saves. None of the
 * setters raises a change notification.
 */
using Melrotra.PatternBase;

namespace Melrotra.Components.CustomFields
{
    public interface ICustomFieldViewModel
    {
        string Id { get; set; }
        string Label { get; set; }
        bool ShowCustomField { get; set; }
    }

    public class CustomFieldViewModel : NotifyPropertyChangedImplementation, ICustomFieldViewModel
    {
        public CustomFieldViewModel()
        {
            Id = string.Empty;
            Label = string.Empty;
        }

        public string Id { get; set; }
        public string Label { get; set; }
        public bool ShowCustomField { get; set; }
    }
}

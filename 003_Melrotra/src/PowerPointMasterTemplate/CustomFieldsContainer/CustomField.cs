/*
 * Plain data for one custom field. The constructor sets the strings to empty rather than null, and
 * ShowCustomField starts as false.
 */
namespace Melrotra.PowerPointMasterTemplate.CustomFieldsContainer
{
    public class CustomField : ICustomField
    {
        public CustomField()
        {
            Id = string.Empty;
            IdName = string.Empty;
            Label = string.Empty;
        }

        public string Id { get; set; }
        public string IdName { get; set; }
        public string Label { get; set; }
        public bool ShowCustomField { get; set; }
    }
}

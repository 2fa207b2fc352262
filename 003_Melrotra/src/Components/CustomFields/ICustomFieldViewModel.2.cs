namespace Melrotra.Components.CustomFields
{
  /// <summary>
  /// A custom field with a label and whether it is shown.
  /// </summary>
  public interface ICustomFieldViewModel
  {
    string Id { get; set; }

    string Label { get; set; }

    bool ShowCustomField { get; set; }
  }
}

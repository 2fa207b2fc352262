/*
 * Selectable function with id, raw and translated labels, and parent group name.
 */
namespace Melrotra.Components.Groups
{
  public interface IProductFunctionViewModel
  {
    bool Selected { get; set; }
    string Label { get; set; }
    string Id { get; set; }
    string TranslatedLabel { get; set; }
    string ParentGroupName { get; set; }
  }
}

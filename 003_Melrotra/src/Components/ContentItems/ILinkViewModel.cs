/*
 * One language option with its caption and a selection flag.
 */
namespace Melrotra.Components.ContentItems
{
  public interface ILinkViewModel
  {
    string Language { get; set; }
    string LanguageCaption { get; }
    bool IsSelected { get; set; }
  }
}

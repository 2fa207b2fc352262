/*
 * Creates new content item and link view models on request.
 */
namespace Melrotra.Components.ContentItems
{
  public interface IContentComponentFactory
  {
    IContentItemViewModel CreateContentItemViewModel();
    ILinkViewModel CreateLinkViewModel();
  }
}

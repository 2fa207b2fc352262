/*
 * Picks the view to show for a given content item view model.
 */
namespace Melrotra.Components.ContentItems
{
  using Melrotra.PatternBase;

  public interface IDetailViewSelector
  {
    IView GetView(IContentItemViewModel viewModel);
  }
}

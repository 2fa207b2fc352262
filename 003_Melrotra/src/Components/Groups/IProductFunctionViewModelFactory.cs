/*
 * Creates a product function view model each time it is called.
 */
namespace Melrotra.Components.Groups
{
  public interface IProductFunctionViewModelFactory
  {
    IProductFunctionViewModel CreateProductFunctionViewModel();
  }
}

namespace Melrotra.Components.Groups
{
   /// <summary>
   /// Gives a new, empty product function view model on each call.
   /// </summary>
   public class ProductFunctionViewModelFactory :
      IProductFunctionViewModelFactory
   {  public IProductFunctionViewModel CreateProductFunctionViewModel()
      {  return new ProductFunctionViewModel();
      }
   }
}

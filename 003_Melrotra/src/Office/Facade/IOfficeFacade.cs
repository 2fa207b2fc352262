using Melrotra.Office.Interface;

namespace Melrotra.Office.Facade
{
	/// <summary>
	/// Entry point to one Office product; bound by name per product.
	/// </summary>
	public interface IOfficeFacade
	{
		IApplication GetApplication();
	}
}

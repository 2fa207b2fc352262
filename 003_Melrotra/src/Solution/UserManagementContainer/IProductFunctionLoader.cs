/*
 * Supplies the available product functions as a list and maps a product function id to an old id.
 * It also checks whether a function name has a default of true, and returns the default product
 * functions as a map.
 */
using System.Collections.Generic;

namespace Melrotra.Solution.UserManagementContainer
{
    public interface IProductFunctionLoader
    {
        IList<ProductFunction> GetAvailableProductFunctionsAsExtendedList();
        string ResolveProductFunctionIdToOldId(string productFunctionId);
        bool HasDefaultTrue(string productFunctionName);
        IDictionary<string, string> GetDefaultProductFunctions();
    }
}

using System.Xml.Linq;
using Melrotra.Common;
using Melrotra.Solution;
using Melrotra.Solution.OfficeIntegrationContainer;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
	/// <summary>
	/// Represents the load strategy for an office group.
	/// </summary>
	public class OfficeGroupLoadStrategy : ILoadStrategy
	{
	    /// <summary>
	    /// The product name is not used; the helper alone decides how the office group is built.
	    /// </summary>
	    private readonly IOfficeIntegrationLoaderHelper loaderHelper;

        /// <summary>
		/// Initializes a new instance of the <see cref="OfficeGroupLoadStrategy"/> class.
		/// </summary>
        /// <param name="officeIntegrationLoaderHelper">The office integration loader helper.</param>
		public OfficeGroupLoadStrategy(IOfficeIntegrationLoaderHelper officeIntegrationLoaderHelper)
		{
            loaderHelper = officeIntegrationLoaderHelper;
		}

		#region Interface Implementations

		/// <summary>
		/// Loads the specified office integration command.
		/// </summary>
		/// <param name="xmlNode">The xml node.</param>
		/// <returns>
		/// The loaded office group.
		/// </returns>
		public IOfficeIntegrationCommand Load(XElement xmlNode)
		{
            // The node is handed to the helper unchanged; this strategy adds no parsing of its
            // own.
            return loaderHelper.CreateOfficeGroup(xmlNode);
		}

        /// <summary>
        /// Sets the name of the product.
        /// </summary>
        /// <param name="productName">Name of the product.</param>
	    public void SetProductName(string productName)
	    {
	    }

	    #endregion
	}
}

using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Melrotra.Common;
using Ninject;
using Ninject.Parameters;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
	/// <summary>
	/// Represents the class to load an office integration.
	/// </summary>
	public class OfficeIntegrationLoader : IOfficeIntegrationLoader
	{
		#region Constructor Injection Fields 

		/// <summary>
		/// The office integration.
		/// </summary>
		private readonly IOfficeIntegration officeIntegration;

		/// <summary>
		/// The solution file.
		/// </summary>
		private readonly ISolutionFile solutionFile;

		/// <summary>
		/// The strategy factory.
		/// </summary>
		private readonly ILoadSaveStrategyFactory strategyFactory;

		/// <summary>
		/// The name of the product.
		/// </summary>
		private readonly string productName;

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="OfficeIntegrationLoader" /> class.
		/// </summary>
		/// <param name="officeIntegration">The office integration.</param>
		/// <param name="solutionFile">The solution file.</param>
		/// <param name="strategyFactory">The strategy factory.</param>
		/// <param name="productName">The name of the product.</param>
		public OfficeIntegrationLoader(IOfficeIntegration officeIntegration, ISolutionFile solutionFile, ILoadSaveStrategyFactory strategyFactory, string productName)
		{
			this.officeIntegration = officeIntegration;
			this.strategyFactory = strategyFactory;
			this.solutionFile = solutionFile;
			this.productName = productName;
		}

		#region Implementation of ISolutionContentLoader

		/// <summary>
		/// Loads this instance.
		/// </summary>
		public void Load()
		{
			XElement officeIntegrationNode = GetOfficeIntegrationNode();
			// The product's tabs are emptied first, so loading again does not add duplicates.
			officeIntegration.Tabs.Clear();
		    if (officeIntegrationNode != null)
		    {
		        XElement tabsNode = GetTabsNode(officeIntegrationNode);
		        if (tabsNode != null)
		        {
		            IEnumerable<XElement> tabNodes = GetTabNodes(tabsNode);
		            foreach (var tabNode in tabNodes)
		            {
		                // The strategy key joins the product name and the element name, for
		                // example "Word.Tab"; the product name is also passed so the strategy can
		                // build product-specific children.
		                var strategy = strategyFactory.CreateStrategy(productName + "." + tabNode.Name.LocalName, productName);
		                var savedTab = strategy.Load(tabNode);
		                // Throws when the strategy returns something other than a tab.
		                officeIntegration.Tabs.Add(savedTab.CastTo<IOfficeIntegrationTab>());
		            }
		        }
		    }
		}

		/// <summary>
		/// Gets the tab nodes.
		/// </summary>
		/// <param name="tabsNode">The tabs node.</param>
		/// <returns>The tab nodes.</returns>
		private static IEnumerable<XElement> GetTabNodes(XElement tabsNode)
		{
			// Only elements named Tab are read; other children of Tabs are ignored.
			return tabsNode.Elements("Tab");
		}
        
        /// <summary>
		/// Gets the office integration node.
		/// </summary>
		/// <returns>The office integration node.</returns>
		private XElement GetOfficeIntegrationNode()
		{
			// A missing OfficeIntegration node means nothing is loaded, but a missing
			// DataDefinitionTable throws.
			XElement dataDefinitionTable = this.solutionFile.File.Element("DataDefinitionTable");
			return dataDefinitionTable.Element("OfficeIntegration");
		}

		/// <summary>
		/// Gets the tabs node.
		/// </summary>
		/// <param name="officeIntegrationNode">The office integration node.</param>
		/// <returns>The tabs node.</returns>
		private XElement GetTabsNode(XElement officeIntegrationNode)
		{
			var officeProductNodes = officeIntegrationNode.Elements("OfficeProduct");
			// Every OfficeProduct element must have a Name attribute or this throws; two products
			// with the same name also throw in SingleOrDefault, and no match gives null, so
			// nothing is loaded.
			var tabNodes = officeProductNodes
				.Where(officeProductNode => officeProductNode.Attribute("Name").Value == this.productName)
				.Select(officeProductNode => officeProductNode.Element("Tabs"))
				.SingleOrDefault();

		    return tabNodes;
		}

		#endregion
	}
}

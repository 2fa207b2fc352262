/*
 * Rebuilds the PowerPoint tabs of the office integration from ribbon markup kept inside the
 * solution file's PowerPoint/Ribbon element. That markup is stored as inner XML and is parsed into
 * its own document. Its tab and group elements are then read under the root's default namespace.
 * Tabs and groups are built through the Office 2007 factory. Each control inside a group is built
 * by a strategy chosen from the control element's local name.
 */
using System;
using System.Xml.Linq;
using System.Xml.XPath;
using Melrotra.Common;

namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
	public class PowerPoint2007OwpLoader : IPowerPoint2007OwpLoader
	{
		private const string PowerPointElementName = "PowerPoint";

		private const string RibbonElementName = "Ribbon";

		private const string TabsElementName = "tabs";

		private const string TabElementName = "tab";

		private const string IdAttributeName = "id";

		private const string LabelAttributeName = "label";

		private const string InsertBeforeMsoAttributeName = "insertBeforeMso";

		private const string GroupElementName = "group";

		private readonly IOfficeIntegration officeIntegration;
		private readonly ISolutionFile solutionFile;
		private readonly ILoadPowerPointRibbonStrategyFactory strategyFactory;
		private readonly IOffice2007Factory factory;

		public PowerPoint2007OwpLoader(IOfficeIntegration officeIntegration, ISolutionFile solutionFile, ILoadPowerPointRibbonStrategyFactory strategyFactory, IOffice2007Factory factory)
		{
			this.officeIntegration = officeIntegration;
			this.solutionFile = solutionFile;
			this.strategyFactory = strategyFactory;
			this.factory = factory;
		}

		public void Load()
		{
			// The solution file must contain DataDefinitionTable, because the code below reads it
			// without a check.
			XElement dataDefinitionTable = solutionFile.File.Element("DataDefinitionTable");
			// The product's tabs are emptied first, so loading again does not add duplicates.
			officeIntegration.Tabs.Clear();
			XElement powerPointNode = dataDefinitionTable.Element(PowerPointElementName);
			// With no PowerPoint or Ribbon element, the method returns after the clear, so the
			// product ends with no tabs.
			if(powerPointNode == null || powerPointNode.Element(RibbonElementName) == null)
			{
				return;
			}
			XElement ribbon = powerPointNode.Element(RibbonElementName);

			XPathNavigator navigator = ribbon.CreateNavigator();
			// Empty inner XML also ends with an empty tab list, and so does an empty root below.
			if(String.IsNullOrEmpty(navigator.InnerXml))
			{
				return;
			}

			// Parse needs the inner XML to form one well-formed root element. Several sibling
			// elements make it throw.
			XDocument document = XDocument.Parse(navigator.InnerXml);
			if(document.Root.IsEmpty)
			{
				return;
			}
			XNamespace defaultNamespace = document.Root.GetDefaultNamespace();
			// Names are built in the expanded "{namespace}local" form, and "Ribbon" is lowercased
			// to match the ribbon element's name.
			XElement rootNode = document.Root.Element(String.Concat("{", defaultNamespace, "}", RibbonElementName.ToLower()));
			XElement tabsNode = rootNode.Element(String.Concat("{", defaultNamespace, "}", TabsElementName));
			foreach(XElement tabNode in tabsNode.Elements(String.Concat("{", defaultNamespace, "}", TabElementName)))
			{
				IOffice2007Tab tab = factory.CreateTab();
				tab.Id = tabNode.GetAttributeValueAsString(IdAttributeName);
				tab.Label = tabNode.GetAttributeValueAsString(LabelAttributeName);
				tab.InsertBeforeMso = tabNode.GetAttributeValueAsString(InsertBeforeMsoAttributeName);
				// Tabs and groups reuse their id as IdName and are always visible, since no name
				// or visibility attribute is read from this markup.
				tab.IdName = tab.Id;
				tab.Visible = true;
				foreach(XElement groupNode in tabNode.Elements(String.Concat("{", defaultNamespace, "}", GroupElementName)))
				{
					IOffice2007Group group = factory.CreateGroup();
					group.Id = groupNode.GetAttributeValueAsString(IdAttributeName);
					group.Label = groupNode.GetAttributeValueAsString(LabelAttributeName);
					group.IdName = group.Id;
					group.Visible = true;
					foreach(XElement controlNode in groupNode.Elements())
					{
						// Every child element of a group is handed to the strategy for its local
						// name. Results are added in document order.
						ILoadPowerPointRibbonStrategy strategy = strategyFactory.CreateStrategy(controlNode.Name.LocalName);
						group.Children.Add(strategy.Load(controlNode));
					}
					tab.Children.Add(group);
				}
				officeIntegration.Tabs.Add(tab);
			}
		}
	}
}

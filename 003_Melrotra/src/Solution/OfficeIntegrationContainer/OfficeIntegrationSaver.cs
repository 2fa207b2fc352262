/*
 * Writes the in-memory ribbon tree into the solution document under OfficeIntegration, inside an
 * OfficeProduct element that carries the product name. Save first builds a detached Tabs element,
 * letting the strategy factory pick a save strategy for each tab. Only then does it edit the
 * document: it makes sure OfficeIntegration exists, removes the product's old node and appends the
 * new one.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer
{
    using System.Xml.Linq;

    // The saver does not remove the OfficeIntegration element from the solution file when no structure has been made. 
    public class OfficeIntegrationSaver : IOfficeIntegrationSaver
    {
        private readonly IOfficeIntegration officeIntegration;
        private readonly string productName;
        private readonly ILoadSaveStrategyFactory strategyFactory;
        private readonly ISolutionFile solutionFile;

        public OfficeIntegrationSaver(IOfficeIntegration officeIntegration, string productName, ILoadSaveStrategyFactory strategyFactory, ISolutionFile solutionFile)
        {
            this.officeIntegration = officeIntegration;
            this.productName = productName;
            this.strategyFactory = strategyFactory;
            this.solutionFile = solutionFile;
        }

        private XElement SolutionFileRoot
        {
            get
            {
                return this.solutionFile.File.Root;
            }
        }

        public void Save()
        {
            XElement tabsNode = this.CreateTabsNode();

            // If any strategy throws here, nothing in the solution document has been touched yet,
            // because every edit comes after this loop.
            foreach (IOfficeIntegrationTab tab in this.officeIntegration.Tabs)
            {
                ISaveStrategy strategy = this.strategyFactory.CreateStrategy(tab);
                XElement tabNode = strategy.Save(tab);

                tabsNode.Add(tabNode);
            }

            XElement officeProductNode = this.CreateOfficeProductNode();
            officeProductNode.Add(tabsNode);

            // The existence check must run before the removal, because RemoveOfficeProductNode
            // looks up OfficeIntegration directly and would get null on a file without it.
            XElement officeIntegrationNode = this.GetOfficeIntegrationNode();
            this.RemoveOfficeProductNode();
            officeIntegrationNode.Add(officeProductNode);
        }

        private XElement GetOfficeIntegrationNode()
        {
            this.AddOfficeIntegrationNodeIfNotExists();

            return this.SolutionFileRoot.Element("OfficeIntegration");
        }

        private void AddOfficeIntegrationNodeIfNotExists()
        {
            XElement officeIntegrationNode = this.SolutionFileRoot.Element("OfficeIntegration");
            if (officeIntegrationNode == null)
            {
                XElement newOfficeIntegrationNode = new XElement("OfficeIntegration");
                this.SolutionFileRoot.Add(newOfficeIntegrationNode);
            }
        }

        private void RemoveOfficeProductNode()
        {
            // The template has the same shape as the node CreateOfficeProductNode builds, holding
            // only the Name attribute, and it is what DeleteElement receives.
            var e = new XElement("OfficeProduct");
            e.Add(new XAttribute("Name", this.productName));
            this.SolutionFileRoot.Element("OfficeIntegration").DeleteElement(e);
        }

        private XElement CreateTabsNode()
        {
            return new XElement("Tabs");
        }

        private XElement CreateOfficeProductNode()
        {
            var e = new XElement("OfficeProduct");
            e.Add(new XAttribute("Name", this.productName));

            return e;
        }
    }
}

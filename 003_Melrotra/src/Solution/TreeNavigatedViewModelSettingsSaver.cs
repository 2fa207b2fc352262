/*
 * Writes the tree view state for one named node into the solution XML, in the layout
 * TreeNavigatedViewModelSettingsLoader reads back. The shared TreeNavigatedViewModelSettings
 * element is created if it is missing. The node's own element is then rebuilt from scratch on each
 * save, and SelectedItem and ExpandedItems are added only when they have content.
 */
using System.Xml.Linq;

namespace Melrotra.Solution
{
    public class TreeNavigatedViewModelSettingsSaver : ITreeNavigatedViewModelSettingsSaver, ISolutionContentSaver
    {
        private readonly ISolutionFile solutionFile;
        private readonly ITreeNavigatedViewModelSettings treeNavigatedViewModelSettings;
        private readonly string nodeName;

        public TreeNavigatedViewModelSettingsSaver(ISolutionFile solutionFile, ITreeNavigatedViewModelSettings treeNavigatedViewModelSettings, string nodeName)
        {
            this.solutionFile = solutionFile;
            this.treeNavigatedViewModelSettings = treeNavigatedViewModelSettings;
            this.nodeName = nodeName;
        }

        public void Save()
        {
            var settingsElement = GetSettingsElement();
            var specificSettings = GetSpecificSettingsElement(settingsElement);
            // A blank selection writes no element, so loading it back leaves the previous
            // SelectedItem untouched.
            if(!string.IsNullOrWhiteSpace(treeNavigatedViewModelSettings.SelectedItem))
                specificSettings.Add(new XElement("SelectedItem", treeNavigatedViewModelSettings.SelectedItem));
            if (treeNavigatedViewModelSettings.ExpandedItems.Count > 0)
            {
                var expandedItemsElement = new XElement("ExpandedItems");
                // Each item becomes an ExpandedItem child. For example, two items produce
                // <ExpandedItems><ExpandedItem>a</ExpandedItem><ExpandedItem>b</ExpandedItem></ExpandedItems>.
                specificSettings.Add(expandedItemsElement);
                foreach (var expandedItem in treeNavigatedViewModelSettings.ExpandedItems)
                {
                    expandedItemsElement.Add(new XElement("ExpandedItem", expandedItem));
                }
            }
        }

        private XElement GetSettingsElement()
        {
            // The parent element is shared by every node name, so it is created only once and
            // never removed.
            var settingsElement = solutionFile.File.Root.Element("TreeNavigatedViewModelSettings");
            if (settingsElement == null)
            {
                settingsElement = new XElement("TreeNavigatedViewModelSettings");
                solutionFile.File.Root.Add(settingsElement);
            }
            return settingsElement;
        }

        /// <summary>
        /// Removing and re-adding the node element drops the values from the last save. Without
        /// this, repeated saves would stack duplicate SelectedItem and ExpandedItems children.
        /// </summary>
        private XElement GetSpecificSettingsElement(XElement settings)
        {
            var nodeElement = settings.Element(nodeName);
            if (nodeElement != null)
            {
                nodeElement.Remove();
            }
            nodeElement = new XElement(nodeName);
            settings.Add(nodeElement);
            return nodeElement;
        }
    }
}

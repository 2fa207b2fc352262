/*
 * Reads the tree view state for one named node from the solution XML. The path is
 * Root/TreeNavigatedViewModelSettings/<nodeName>. The SelectedItem and the
 * ExpandedItems/ExpandedItem children are copied into the shared settings object. The element
 * names must match the ones TreeNavigatedViewModelSettingsSaver writes.
 */
using System.Xml.Linq;

namespace Melrotra.Solution
{
    public class TreeNavigatedViewModelSettingsLoader : ITreeNavigatedViewModelSettingsLoader, ISolutionContentLoader
    {
        public const string TreeNavigatedViewModelSettingsElementName = "TreeNavigatedViewModelSettings";
        public const string SelectedItemElementName = "SelectedItem";
        public const string ExpandedItemsElementName = "ExpandedItems";
        public const string ExpandedItemElementName = "ExpandedItem";
        
        private readonly ISolutionFile solutionFile;
        private readonly ITreeNavigatedViewModelSettings treeNavigatedViewModelSettings;
        /// <summary>
        /// This is the name of the child element under TreeNavigatedViewModelSettings, which keeps
        /// several trees' settings apart in one file.
        /// </summary>
        private readonly string nodeName;

        public TreeNavigatedViewModelSettingsLoader(ISolutionFile solutionFile, ITreeNavigatedViewModelSettings treeNavigatedViewModelSettings, string nodeName)
        {
            this.solutionFile = solutionFile;
            this.treeNavigatedViewModelSettings = treeNavigatedViewModelSettings;
            this.nodeName = nodeName;
        }

        public void Load()
        {
            var settingsElement = solutionFile.File.Root.Element(TreeNavigatedViewModelSettingsElementName);
            // If either element is missing, the method returns early and the settings object keeps
            // whatever values it already had.
            if(settingsElement == null)
                return;

            var specificSettings = settingsElement.Element(nodeName);
            if (specificSettings == null)
                return;
            SetSelectedItem(specificSettings);
            SetExpandedItems(specificSettings);
        }

        private void SetSelectedItem(XElement specificSettings)
        {
            treeNavigatedViewModelSettings.SelectedItem = specificSettings.GetChildElementValueAsString(SelectedItemElementName);
        }

        private void SetExpandedItems(XElement specificSettings)
        {
            // The list is emptied first, so loading again does not duplicate the entries.
            treeNavigatedViewModelSettings.ExpandedItems.Clear();
            // Items are collected from every ExpandedItems element under the node, in document
            // order.
            foreach (var expandedItem in specificSettings.Elements(ExpandedItemsElementName).Elements(ExpandedItemElementName))
            {
                treeNavigatedViewModelSettings.ExpandedItems.Add(expandedItem.Value);
            }
        }
    }
}

namespace Melrotra.Components.Tree
{
    /// <summary>
    /// Inserts nodes into the children of a node and links them to it as their parent.
    /// </summary>
    public class ElementAdder : IElementAdder
    {
        /// <summary>
        /// The selected node must have a parent; the new node gets the same one.
        /// </summary>
        public void AddElementAfterSelectedItem(ITreeNodeViewModel viewModelToAdd, ITreeNodeViewModel selectedItem)
        {
            var parent = selectedItem.Parent;
            parent.Children.Insert(parent.Children.IndexOf(selectedItem) + 1, viewModelToAdd);
            viewModelToAdd.Parent = parent;
        }

        public void AddElementAsLastChild(ITreeNodeViewModel viewModelToAdd, ITreeNodeViewModel selectedContainer)
        {
            selectedContainer.Children.Add(viewModelToAdd);
            viewModelToAdd.Parent = selectedContainer;
        }
    }
}

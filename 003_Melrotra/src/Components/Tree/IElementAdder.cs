/*
 * Inserts a tree node either after the selected item or as the last child of a selected container.
 */
namespace Melrotra.Components.Tree
{
    public interface IElementAdder
    {
        void AddElementAfterSelectedItem(ITreeNodeViewModel viewModelToAdd, ITreeNodeViewModel selectedItem);
        void AddElementAsLastChild(ITreeNodeViewModel viewModelToAdd, ITreeNodeViewModel selectedContainer);
    }
}

using Melrotra.Components.Tree;

namespace Melrotra.Components.TableOfContents
{
    /// <summary>
    /// What every node of the tables of contents tree is: the root and each table of contents.
    /// </summary>
    public interface ITableOfContentsBaseViewModel : ITreeNodeViewModel
    {
    }
}

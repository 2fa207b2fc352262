/*
 * Common contract of configuration tree nodes: id, parent and child list, expansion and selection
 * flags, validation level, whether children are allowed, and a uniqueness check.
 */
using System.Collections.Generic;
using Melrotra.Validation;

namespace Melrotra.Components.Tree
{
    public interface ITreeNodeViewModel
    {
        string Id { get; set; }
        IList<ITreeNodeViewModel> Children { get; }
        bool IsExpanded { get; set; }
        ITreeNodeViewModel Parent { get; set; }
        bool IsSelected { get; set; }
        ValidationLevel ValidationLevel { get; }
        bool CanHaveChildren { get; }
        void EnsureUniqueness();
    }
}

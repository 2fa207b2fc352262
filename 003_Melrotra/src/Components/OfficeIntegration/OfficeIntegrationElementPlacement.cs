namespace Melrotra.Components.OfficeIntegration
{
    using System;

    using Melrotra.Components.Tree;

    /// <summary>
    /// Where a new element goes in the ribbon tree: into the selected element when that can hold
    /// it, else right after the selection's branch in the nearest enclosing element that can;
    /// with nothing selected, into the root.
    /// </summary>
    public static class OfficeIntegrationElementPlacement
    {
        public static bool CanPlace(IOfficeIntegrationRootViewModel rootViewModel, Func<ITreeNodeViewModel, bool> canHold)
        {
            ITreeNodeViewModel container;
            ITreeNodeViewModel sibling;
            return Find(rootViewModel, canHold, out container, out sibling);
        }

        /// <summary>
        /// The placed element becomes the selected one.
        /// </summary>
        public static void Place(IOfficeIntegrationRootViewModel rootViewModel, IElementAdder elementAdder, IOfficeIntegrationViewModel element, Func<ITreeNodeViewModel, bool> canHold)
        {
            ITreeNodeViewModel container;
            ITreeNodeViewModel sibling;
            if (!Find(rootViewModel, canHold, out container, out sibling))
            {
                throw new InvalidOperationException("No element around the selection can hold the new element.");
            }

            if (sibling == null)
            {
                elementAdder.AddElementAsLastChild(element, container);
            }
            else
            {
                elementAdder.AddElementAfterSelectedItem(element, sibling);
            }

            container.IsExpanded = true;
            rootViewModel.SelectedItem = element;
        }

        private static bool Find(IOfficeIntegrationRootViewModel rootViewModel, Func<ITreeNodeViewModel, bool> canHold, out ITreeNodeViewModel container, out ITreeNodeViewModel sibling)
        {
            sibling = null;
            for (container = (ITreeNodeViewModel)rootViewModel.SelectedItem ?? rootViewModel; container != null; sibling = container, container = container.Parent)
            {
                if (canHold(container))
                {
                    return true;
                }
            }

            return false;
        }
    }
}

using System.Linq;
using Melrotra.Common.Clipboard;
using Melrotra.Components.Base;
using Melrotra.Components.Tree;

namespace Melrotra.Components.WordMargins
{
    /// <summary>
    /// Pastes a copied layout set after the selected one, and a copied page setup into the selected
    /// layout set or after the selected page setup.
    /// </summary>
    public class WordMarginsPasteCommand : ComponentTreeViewPasteCommand<LayoutSetViewModel, ILayoutSetViewModel, PageSetupViewModel, IMarginItemViewModel>
    {
        private readonly IMarginsRootViewModel rootViewModel;

        public WordMarginsPasteCommand(IMarginsRootViewModel rootViewModel, IClipboardMind clipboardMind, IClipboardProvider clipboardProvider, IViewModelRestorer viewModelRestorer, IElementAdder elementAdder)
            : base(clipboardMind, clipboardProvider, viewModelRestorer, elementAdder)
        {
            this.rootViewModel = rootViewModel;
        }

        /// <summary>
        /// The copy's IdName gets the first number that no sibling's has: a copy of "Letter"
        /// beside it becomes "Letter2".
        /// </summary>
        protected override void SetUiValuesUnique(ITreeNodeViewModel parentViewModel, IMarginItemViewModel copiedViewModel)
        {
            var idNames = parentViewModel.Children.Cast<IMarginItemViewModel>().Select(item => item.IdName).ToList();
            copiedViewModel.IdName = UniqueElementGenerator.GetUniqueValue(idNames, copiedViewModel.IdName);
        }

        protected override IMarginItemViewModel GetSelectedItem()
        {
            return this.rootViewModel.SelectedItem;
        }
    }
}

using System.Linq;
using Melrotra.Common.Clipboard;
using Melrotra.Components.Base;
using Melrotra.Components.Tree;

namespace Melrotra.Components.PictureConfiguration
{
    /// <summary>
    /// Pastes a copied picture after the selected picture, or a copied page setup onto the selected
    /// picture or after the selected page setup.
    /// </summary>
    public class PictureConfigurationPasteCommand : ComponentTreeViewPasteCommand<PictureSetViewModel, IPictureSetViewModel, PageSetupSpecificViewModel, IPictureItemViewModel>
    {
        private readonly IPictureConfigurationViewModel viewModel;

        public PictureConfigurationPasteCommand(IPictureConfigurationViewModel viewModel, IClipboardMind clipboardMind, IClipboardProvider clipboardProvider, IViewModelRestorer viewModelRestorer, IElementAdder elementAdder)
            : base(clipboardMind, clipboardProvider, viewModelRestorer, elementAdder)
        {
            this.viewModel = viewModel;
        }

        /// <summary>
        /// The copy's name gets the first number that no sibling has: a copy of "Logo" becomes
        /// "Logo2".
        /// </summary>
        protected override void SetUiValuesUnique(ITreeNodeViewModel parentViewModel, IPictureItemViewModel copiedViewModel)
        {
            var names = parentViewModel.Children.Cast<IPictureItemViewModel>().Select(item => item.IdName).ToList();
            copiedViewModel.IdName = UniqueElementGenerator.GetUniqueValue(names, copiedViewModel.IdName);
        }

        protected override IPictureItemViewModel GetSelectedItem()
        {
            return this.viewModel.SelectedItem;
        }
    }
}

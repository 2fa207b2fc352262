using System.Linq;
using Melrotra.Components.Tree;
using Melrotra.WordMasterTemplate.WordMargins;

namespace Melrotra.Components.WordMargins
{
    /// <summary>
    /// Shows the package's margin configuration as a tree of layout sets with their page setups,
    /// and writes the tree back into it.
    /// </summary>
    public class MarginsPresenter : ComponentPresenter
    {
        private readonly IConfiguration configuration;
        private readonly IMarginsRootViewModel rootViewModel;
        private readonly IMarginsViewModelFactory marginsViewModelFactory;
        private readonly IConfigurationFactory configurationFactory;
        private readonly IElementAdder elementAdder;
        private bool shown;

        public MarginsPresenter(IConfiguration configuration, IMarginsRootViewModel rootViewModel, IMarginsViewModelFactory marginsViewModelFactory, IConfigurationFactory configurationFactory, IElementAdder elementAdder)
        {
            this.configuration = configuration;
            this.rootViewModel = rootViewModel;
            this.marginsViewModelFactory = marginsViewModelFactory;
            this.configurationFactory = configurationFactory;
            this.elementAdder = elementAdder;
        }

        /// <summary>
        /// The tree is built again on every Show; the selected node is the one the configuration
        /// marks as selected. The designer shows a component each time it is selected, so a tree
        /// shown before first goes into the configuration and keeps its changes.
        /// </summary>
        public override void Show()
        {
            if (this.shown)
            {
                this.Save();
            }

            this.shown = true;
            this.rootViewModel.SelectedItem = null;
            this.rootViewModel.Children.Clear();
            foreach (var layoutSet in this.configuration.LayoutSets)
            {
                var layoutSetViewModel = this.marginsViewModelFactory.CreateLayoutSetViewModel();
                layoutSetViewModel.IdName = layoutSet.IdName;
                layoutSetViewModel.Label = layoutSet.Label;
                layoutSetViewModel.IsSelected = layoutSet.IsSelected;
                layoutSetViewModel.IsExpanded = layoutSet.IsExpanded;
                this.marginsViewModelFactory.CreatePageSetupCollectionPresenter(layoutSet, layoutSetViewModel).Show();
                this.elementAdder.AddElementAsLastChild(layoutSetViewModel, this.rootViewModel);
            }

            this.rootViewModel.SelectedItem = this.rootViewModel.Children
                .SelectMany(layoutSet => new[] { layoutSet }.Concat(layoutSet.Children))
                .Cast<IMarginItemViewModel>()
                .FirstOrDefault(item => item.IsSelected);
        }

        /// <summary>
        /// The configuration's layout sets are replaced by those of the tree, in its order.
        /// </summary>
        public override void Save()
        {
            this.configuration.LayoutSets.Clear();
            foreach (var layoutSetViewModel in this.rootViewModel.Children.Cast<ILayoutSetViewModel>())
            {
                var layoutSet = this.configurationFactory.CreateLayoutSet();
                layoutSet.IdName = layoutSetViewModel.IdName;
                layoutSet.Label = layoutSetViewModel.Label;
                layoutSet.IsSelected = layoutSetViewModel.IsSelected;
                layoutSet.IsExpanded = layoutSetViewModel.IsExpanded;
                this.marginsViewModelFactory.CreatePageSetupCollectionPresenter(layoutSet, layoutSetViewModel).Save();
                this.configuration.LayoutSets.Add(layoutSet);
            }
        }
    }
}

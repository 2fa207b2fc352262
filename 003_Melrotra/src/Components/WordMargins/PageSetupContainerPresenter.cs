/*
 * Show copies each page setup of one layout set into a new view model from the factory and hangs
 * it under the layout set's node through the element adder. Save does the reverse: it rebuilds the
 * layout set's list from that node's children, using page setups made by the configuration
 * factory. Both work on the layout set and node given at construction, so one presenter serves one
 * layout set. Measurements travel as text: CreateString writes them for the view, and ParseString
 * reads the edited text back.
 */
using System.Linq;
using Melrotra.Components.Tree;
using Melrotra.WordMasterTemplate.WordMargins;

namespace Melrotra.Components.WordMargins
{
    /// <summary>
    /// Moves the page setups of one layout set between the configuration and its node in the tree.
    /// </summary>
    public class PageSetupContainerPresenter : IPageSetupContainerPresenter
    {
        private readonly ILayoutSet layoutSet;
        private readonly ILayoutSetViewModel layoutSetViewModel;
        private readonly IMarginsViewModelFactory marginsViewModelFactory;
        private readonly IConfigurationFactory configurationFactory;
        private readonly IElementAdder elementAdder;

        public PageSetupContainerPresenter(ILayoutSet layoutSet, ILayoutSetViewModel layoutSetViewModel, IMarginsViewModelFactory marginsViewModelFactory, IConfigurationFactory configurationFactory, IElementAdder elementAdder)
        {
            this.layoutSet = layoutSet;
            this.layoutSetViewModel = layoutSetViewModel;
            this.marginsViewModelFactory = marginsViewModelFactory;
            this.configurationFactory = configurationFactory;
            this.elementAdder = elementAdder;
        }

        /// <summary>
        /// Adds a node for each page setup, in their order, with each measurement as its text.
        /// </summary>
        public void Show()
        {
            foreach (var pageSetup in this.layoutSet.PageSetups)
            {
                // Each page setup gets its own view model, since the module binds it transient;
                // that also gives it paper size and orientation texts in the user's language.
                var pageSetupViewModel = this.marginsViewModelFactory.CreatePageSetupViewModel();
                pageSetupViewModel.IdName = pageSetup.IdName;
                pageSetupViewModel.Label = pageSetup.Label;
                pageSetupViewModel.PaperSize = pageSetup.PaperSize;
                pageSetupViewModel.Orientation = pageSetup.Orientation;
                // The measurement becomes text such as "2.5 cm", which the user edits and Save
                // parses back.
                pageSetupViewModel.TopMargin = pageSetup.TopMargin.CreateString();
                pageSetupViewModel.LeftMargin = pageSetup.LeftMargin.CreateString();
                pageSetupViewModel.RightMargin = pageSetup.RightMargin.CreateString();
                pageSetupViewModel.BottomMargin = pageSetup.BottomMargin.CreateString();
                pageSetupViewModel.Gutter = pageSetup.Gutter.CreateString();
                pageSetupViewModel.HeaderDistance = pageSetup.HeaderDistance.CreateString();
                pageSetupViewModel.FooterDistance = pageSetup.FooterDistance.CreateString();
                pageSetupViewModel.IsSelected = pageSetup.IsSelected;
                // Appending each node as the last child keeps the tree in the configuration's
                // order.
                this.elementAdder.AddElementAsLastChild(pageSetupViewModel, this.layoutSetViewModel);
            }
        }

        /// <summary>
        /// The layout set's page setups are replaced by those of the node's children; each text is
        /// read as a number with its unit.
        /// </summary>
        public void Save()
        {
            // Clearing first means page setups deleted in the tree are dropped and the rest are
            // not doubled; a node with no children leaves the layout set with none.
            this.layoutSet.PageSetups.Clear();
            // Cast throws InvalidCastException on any child that is not a page setup view model;
            // the new list follows the tree's order, including moves and pastes.
            foreach (var pageSetupViewModel in this.layoutSetViewModel.Children.Cast<IPageSetupViewModel>())
            {
                var pageSetup = this.configurationFactory.CreatePageSetup();
                pageSetup.IdName = pageSetupViewModel.IdName;
                pageSetup.Label = pageSetupViewModel.Label;
                pageSetup.PaperSize = pageSetupViewModel.PaperSize;
                pageSetup.Orientation = pageSetupViewModel.Orientation;
                // ParseString fills the page setup's own measurement object, so this relies on
                // CreatePageSetup returning one for each measurement.
                pageSetup.TopMargin.ParseString(pageSetupViewModel.TopMargin);
                pageSetup.LeftMargin.ParseString(pageSetupViewModel.LeftMargin);
                pageSetup.RightMargin.ParseString(pageSetupViewModel.RightMargin);
                pageSetup.BottomMargin.ParseString(pageSetupViewModel.BottomMargin);
                pageSetup.Gutter.ParseString(pageSetupViewModel.Gutter);
                pageSetup.HeaderDistance.ParseString(pageSetupViewModel.HeaderDistance);
                pageSetup.FooterDistance.ParseString(pageSetupViewModel.FooterDistance);
                pageSetup.IsSelected = pageSetupViewModel.IsSelected;
                this.layoutSet.PageSetups.Add(pageSetup);
            }
        }
    }
}

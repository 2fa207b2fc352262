/*
 * Moves a picture's page setup entries into tree nodes on Show and back on Save, with one instance
 * per picture and node. Show adds one leaf per entry under the picture's node and passes each
 * entry and leaf to an OutputProfileSpecificContainerPresenter. Save clears the picture's list,
 * rebuilds each entry from a child node, and then has a new output presenter fill that entry's
 * profiles. Positions travel as text: CreateString on Show, ParseString on Save.
 */
using System.Linq;
using Melrotra.PatternBase;
using Melrotra.Solution.WordMasterTemplate.Pictures;

namespace Melrotra.Components.PictureConfiguration
{
    /// <summary>
    /// Moves a picture's page setup specific entries between the picture and its node, each with
    /// its output profiles through a presenter of their own.
    /// </summary>
    public class PageSetupSpecificContainerPresenter : IPresenter
    {
        private readonly IPictureConfigurationViewModelFactory viewModelFactory;
        private readonly IPictureConfigurationFactory pictureConfigurationFactory;
        private readonly IPicture picture;
        private readonly IPictureSetViewModel pictureSetViewModel;

        public PageSetupSpecificContainerPresenter(IPictureConfigurationViewModelFactory viewModelFactory, IPictureConfigurationFactory pictureConfigurationFactory, IPicture picture, IPictureSetViewModel pictureSetViewModel)
        {
            this.viewModelFactory = viewModelFactory;
            this.pictureConfigurationFactory = pictureConfigurationFactory;
            this.picture = picture;
            this.pictureSetViewModel = pictureSetViewModel;
        }

        /// <summary>
        /// Adds a node for each entry, in their order; the positions are shown as their value with
        /// the unit.
        /// </summary>
        public void Show()
        {
            // The children come out in the same order as the picture's list, and Save writes them
            // back in child order.
            foreach (var pageSetupSpecific in this.picture.PageSetupSpecifics)
            {
                var viewModel = this.viewModelFactory.CreatePageSetupSpecificViewModel();
                viewModel.IdName = pageSetupSpecific.IdName;
                viewModel.PaperSize = pageSetupSpecific.PaperSize;
                viewModel.Orientation = pageSetupSpecific.Orientation;
                viewModel.Source = pageSetupSpecific.Source;
                viewModel.HorizontalRelativeTo = pageSetupSpecific.HorizontalRelativeTo;
                viewModel.HorizontalPositionAlignmnent = pageSetupSpecific.HorizontalPositionAlignmnent;
                // The position object becomes one string of value and unit, which the node holds
                // and edits as text.
                viewModel.HorizontalPositionValueAndUnit = pageSetupSpecific.HorizontalPosition.CreateString();
                viewModel.VerticalRelativeTo = pageSetupSpecific.VerticalRelativeTo;
                viewModel.VerticalPositionAlignmnent = pageSetupSpecific.VerticalPositionAlignmnent;
                viewModel.VerticalPositionValueAndUnit = pageSetupSpecific.VerticalPosition.CreateString();
                viewModel.IsSelected = pageSetupSpecific.IsSelected;
                // DeletePictureConfigurationItemCommand removes a node through Parent.Children, so
                // the parent must be set for the node to be deletable.
                viewModel.Parent = this.pictureSetViewModel;
                this.pictureSetViewModel.Children.Add(viewModel);
                // The output presenter gets the leaf just made, so this entry's profiles land in
                // that leaf's list.
                this.viewModelFactory.CreateOutputProfileSpecificContainerPresenter(pageSetupSpecific, viewModel).Show();
            }
        }

        /// <summary>
        /// The picture's entries are replaced by those the nodes give, pasted nodes included.
        /// </summary>
        public void Save()
        {
            this.picture.PageSetupSpecifics.Clear();
            // Cast assumes every child is a page setup node. Any other child makes it throw
            // InvalidCastException.
            foreach (var viewModel in this.pictureSetViewModel.Children.Cast<IPageSetupSpecificViewModel>())
            {
                var pageSetupSpecific = this.pictureConfigurationFactory.CreatePageSetupSpecific();
                pageSetupSpecific.IdName = viewModel.IdName;
                pageSetupSpecific.PaperSize = viewModel.PaperSize;
                pageSetupSpecific.Orientation = viewModel.Orientation;
                pageSetupSpecific.Source = viewModel.Source;
                pageSetupSpecific.HorizontalRelativeTo = viewModel.HorizontalRelativeTo;
                pageSetupSpecific.HorizontalPositionAlignmnent = viewModel.HorizontalPositionAlignmnent;
                // The text edited in the node is parsed into the new entry's position, the
                // counterpart of CreateString in Show.
                pageSetupSpecific.HorizontalPosition.ParseString(viewModel.HorizontalPositionValueAndUnit);
                pageSetupSpecific.VerticalRelativeTo = viewModel.VerticalRelativeTo;
                pageSetupSpecific.VerticalPositionAlignmnent = viewModel.VerticalPositionAlignmnent;
                pageSetupSpecific.VerticalPosition.ParseString(viewModel.VerticalPositionValueAndUnit);
                pageSetupSpecific.IsSelected = viewModel.IsSelected;
                // The entry is added before its profiles are saved. The output presenter then
                // fills this same object, so the list ends up holding the completed entry.
                this.picture.PageSetupSpecifics.Add(pageSetupSpecific);
                // A new output presenter is created here rather than reusing the one from Show,
                // since the entry is a new object.
                this.viewModelFactory.CreateOutputProfileSpecificContainerPresenter(pageSetupSpecific, viewModel).Save();
            }
        }
    }
}

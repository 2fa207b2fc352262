/*
 * Copies a page setup's output profile entries into view models on Show, and rebuilds the entries
 * from those view models on Save. Both directions walk the lists in order and carry the same four
 * values: id, type, source and data usage. Each instance serves one page setup and its node.
 * PageSetupSpecificContainerPresenter makes a new one for each entry on both Show and Save.
 */
using Melrotra.PatternBase;
using Melrotra.Solution.WordMasterTemplate.Pictures;

namespace Melrotra.Components.PictureConfiguration
{
    /// <summary>
    /// Moves a page setup's output profile entries between the page setup and its node.
    /// </summary>
    public class OutputProfileSpecificContainerPresenter : IPresenter
    {
        private readonly IPictureConfigurationViewModelFactory viewModelFactory;
        private readonly IPictureConfigurationFactory pictureConfigurationFactory;
        private readonly IPageSetupSpecific pageSetupSpecific;
        private readonly IPageSetupSpecificViewModel pageSetupSpecificViewModel;

        public OutputProfileSpecificContainerPresenter(IPictureConfigurationViewModelFactory viewModelFactory, IPictureConfigurationFactory pictureConfigurationFactory, IPageSetupSpecific pageSetupSpecific, IPageSetupSpecificViewModel pageSetupSpecificViewModel)
        {
            this.viewModelFactory = viewModelFactory;
            this.pictureConfigurationFactory = pictureConfigurationFactory;
            this.pageSetupSpecific = pageSetupSpecific;
            this.pageSetupSpecificViewModel = pageSetupSpecificViewModel;
        }

        /// <summary>
        /// The profiles have no label of their own in the package, so their id labels them.
        /// </summary>
        public void Show()
        {
            foreach (var outputProfileSpecific in this.pageSetupSpecific.OutputProfileSpecifics)
            {
                // The factory gives a fresh view model, which is added to the node's list after
                // its values are set.
                var viewModel = this.viewModelFactory.CreateOutputProfileSpecificViewModel();
                viewModel.ProfileId = outputProfileSpecific.OutputProfileId;
                // Save writes back only ProfileId, so the label exists only for display.
                viewModel.ProfileLabel = outputProfileSpecific.OutputProfileId;
                viewModel.ProfileType = outputProfileSpecific.OutputProfileType;
                viewModel.Source = outputProfileSpecific.OutputProfileSource;
                viewModel.DataUsage = outputProfileSpecific.DataUsage;
                this.pageSetupSpecificViewModel.OutputProfileSpecificViewModels.Add(viewModel);
            }
        }

        public void Save()
        {
            // Clearing first makes the node's list the whole truth. An entry removed from the node
            // is gone from the page setup, and an empty list leaves the page setup with no
            // entries.
            this.pageSetupSpecific.OutputProfileSpecifics.Clear();
            foreach (var viewModel in this.pageSetupSpecificViewModel.OutputProfileSpecificViewModels)
            {
                // Each entry is a new object from the factory rather than the old one updated, so
                // only the four values copied here come from the node.
                var outputProfileSpecific = this.pictureConfigurationFactory.CreateOutputProfileSpecific();
                outputProfileSpecific.OutputProfileId = viewModel.ProfileId;
                outputProfileSpecific.OutputProfileType = viewModel.ProfileType;
                outputProfileSpecific.OutputProfileSource = viewModel.Source;
                outputProfileSpecific.DataUsage = viewModel.DataUsage;
                this.pageSetupSpecific.OutputProfileSpecifics.Add(outputProfileSpecific);
            }
        }
    }
}

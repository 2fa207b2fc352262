using System.Linq;
using Melrotra.Solution.WordMasterTemplate.Pictures;

namespace Melrotra.Components.PictureConfiguration
{
    /// <summary>
    /// Shows the package's picture configuration, the one its loader and saver share, as a tree
    /// of pictures and their page setups, and writes the tree back on save.
    /// </summary>
    public class PictureConfigurationPresenter : ComponentPresenter
    {
        private readonly IPictureConfiguration pictureConfiguration;
        private readonly IPictureConfigurationFactory pictureConfigurationFactory;
        private readonly IPictureConfigurationViewModel viewModel;
        private readonly IPictureConfigurationViewModelFactory viewModelFactory;
        private bool shown;

        public PictureConfigurationPresenter(IPictureConfiguration pictureConfiguration, IPictureConfigurationFactory pictureConfigurationFactory, IPictureConfigurationViewModel viewModel, IPictureConfigurationViewModelFactory viewModelFactory)
        {
            this.pictureConfiguration = pictureConfiguration;
            this.pictureConfigurationFactory = pictureConfigurationFactory;
            this.viewModel = viewModel;
            this.viewModelFactory = viewModelFactory;
        }

        /// <summary>
        /// The tree is built anew from the configuration on every Show. The designer shows a
        /// component each time it is selected, so a tree shown before first goes into the
        /// configuration and keeps its changes.
        /// </summary>
        public override void Show()
        {
            if (this.shown)
            {
                this.Save();
            }

            this.shown = true;
            this.viewModel.SelectedItem = null;
            this.viewModel.Children.Clear();
            foreach (var picture in this.pictureConfiguration.Pictures)
            {
                var pictureSetViewModel = this.viewModelFactory.CreatePictureViewModel();
                pictureSetViewModel.Id = picture.Id;
                pictureSetViewModel.IdName = picture.IdName;
                pictureSetViewModel.IsSelected = picture.IsSelected;
                pictureSetViewModel.IsExpanded = picture.IsExpanded;
                pictureSetViewModel.Parent = this.viewModel;
                this.viewModel.Children.Add(pictureSetViewModel);
                this.viewModelFactory.CreatePageSetupSpecificContainerPresenter(picture, pictureSetViewModel).Show();
            }
        }

        /// <summary>
        /// The configuration's pictures are replaced by those the tree holds, in its order.
        /// </summary>
        public override void Save()
        {
            this.pictureConfiguration.Pictures.Clear();
            foreach (var pictureSetViewModel in this.viewModel.Children.Cast<IPictureSetViewModel>())
            {
                var picture = this.pictureConfigurationFactory.CreatePicture();
                picture.Id = pictureSetViewModel.Id;
                picture.IdName = pictureSetViewModel.IdName;
                picture.IsSelected = pictureSetViewModel.IsSelected;
                picture.IsExpanded = pictureSetViewModel.IsExpanded;
                this.pictureConfiguration.Pictures.Add(picture);
                this.viewModelFactory.CreatePageSetupSpecificContainerPresenter(picture, pictureSetViewModel).Save();
            }
        }
    }
}

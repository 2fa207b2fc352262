namespace Melrotra.Components.OfficeIntegration.Office2007
{
    using System.Collections.Generic;
    using System.Linq;

    using bbv.Common.RuleEngine;
    using Melrotra.Components.Tree;
    using Melrotra.Solution;
    using Melrotra.Solution.OfficeIntegrationContainer;
    using Melrotra.Solution.OfficeIntegrationContainer.Office2007;

    /// <summary>
    /// Shows one product's ribbon as a tree below the root view model and saves the tree back into
    /// it. The presenter handles the tabs itself, since they hang from the ribbon rather than from
    /// a command container; container presenters handle each level below. The settings, their
    /// loader and their saver come from one call, so the tree's expanded and selected nodes are
    /// the ones the solution keeps.
    /// </summary>
    public abstract class Office2007Presenter : ComponentPresenter
    {
        private readonly IOfficeIntegration officeIntegration;
        private readonly IOfficeIntegrationRootViewModel rootViewModel;
        private readonly IOffice2007ViewModelFactory viewModelFactory;
        private readonly IOffice2007Factory officeIntegrationFactory;
        private readonly IValidationPairsCreatorFactory validationPairsCreatorFactory;
        private readonly ITreeNavigatedViewModelSettings viewModelSettings;
        private readonly ITreeNavigatedViewModelSettingsPresenter viewModelSettingsPresenter;

        protected Office2007Presenter(
            IOfficeIntegration officeIntegration,
            IOfficeIntegrationRootViewModel office2007IntegrationViewModel,
            IOffice2007ViewModelFactory officeIntegrationViewModelFactory,
            IOffice2007Factory officeIntegrationFactory,
            IRuleEngine ruleEngine,
            IValidationPairsCreatorFactory validationPairsCreatorFactory,
            ITreeNavigatedViewModelSettings viewModelSettings,
            ITreeNavigatedViewModelSettingsPresenter viewModelSettingsPresenter,
            ITreeNavigatedViewModelSettingsLoader treeNavigatedViewModelSettingsLoader,
            ITreeNavigatedViewModelSettingsSaver treeNavigatedViewModelSettingsSaver)
            : base(ruleEngine)
        {
            this.officeIntegration = officeIntegration;
            this.rootViewModel = office2007IntegrationViewModel;
            this.viewModelFactory = officeIntegrationViewModelFactory;
            this.officeIntegrationFactory = officeIntegrationFactory;
            this.validationPairsCreatorFactory = validationPairsCreatorFactory;
            this.viewModelSettings = viewModelSettings;
            this.viewModelSettingsPresenter = viewModelSettingsPresenter;
        }

        /// <summary>
        /// Builds the tree anew from the ribbon, selects the node the settings name and validates
        /// the labels. The designer shows a component each time it is selected, so a tree shown
        /// before first goes into the ribbon and keeps its changes.
        /// </summary>
        public override void Show()
        {
            if (this.rootViewModel.Children.Count > 0)
            {
                this.Save();
            }

            this.rootViewModel.SelectedItem = null;
            this.rootViewModel.Children.Clear();
            foreach (IOffice2007Tab tab in this.officeIntegration.Tabs)
            {
                var tabViewModel = this.viewModelFactory.CreateOffice2007TabViewModel();
                tabViewModel.Id = tab.Id;
                tabViewModel.IdName = tab.IdName;
                tabViewModel.ValidatedLabel.Value = tab.Label;
                tabViewModel.Visible = tab.Visible;
                tabViewModel.InsertBeforeMso = tab.InsertBeforeMso;
                this.viewModelSettingsPresenter.LoadTreeNavigatedViewModelSettings(tabViewModel, this.viewModelSettings);
                this.rootViewModel.Children.Add(tabViewModel);
                tabViewModel.Parent = this.rootViewModel;

                this.viewModelFactory.CreateOffice2007CommandContainerPresenter(tab, tabViewModel, this.viewModelSettings).Show();
            }

            this.rootViewModel.SelectedItem = Walk(this.rootViewModel).OfType<IOfficeIntegrationViewModel>().FirstOrDefault(node => node.IsSelected);
            this.ValidateLabels();
        }

        /// <summary>
        /// Replaces the ribbon's tabs by those the tree gives, and the settings by the tree's
        /// expanded and selected nodes, then validates the labels.
        /// </summary>
        public override void Save()
        {
            this.viewModelSettings.SelectedItem = string.Empty;
            this.viewModelSettings.ExpandedItems.Clear();
            this.officeIntegration.Tabs.Clear();
            foreach (IOffice2007TabViewModel tabViewModel in this.rootViewModel.Children)
            {
                var tab = this.officeIntegrationFactory.CreateTab();
                tab.Id = tabViewModel.Id;
                tab.IdName = tabViewModel.IdName;
                tab.Label = tabViewModel.ValidatedLabel.Value;
                tab.Visible = tabViewModel.Visible;
                tab.InsertBeforeMso = tabViewModel.InsertBeforeMso;
                this.viewModelSettingsPresenter.SaveTreeNavigatedViewModelSettings(tabViewModel, this.viewModelSettings);
                this.officeIntegration.Tabs.Add(tab);

                this.viewModelFactory.CreateOffice2007CommandContainerPresenter(tab, tabViewModel, this.viewModelSettings).Save();
            }

            this.ValidateLabels();
        }

        private static IEnumerable<ITreeNodeViewModel> Walk(ITreeNodeViewModel node)
        {
            return node.Children.SelectMany(child => new[] { child }.Concat(Walk(child)));
        }

        /// <summary>
        /// The rules check the ribbon's labels and mark the nodes of the same ids.
        /// </summary>
        private void ValidateLabels()
        {
            var validationPairs = new List<ValidationPair>();
            foreach (var tab in this.officeIntegration.Tabs)
            {
                var tabViewModel = this.rootViewModel.Children.OfType<IOfficeIntegrationViewModel>().FirstOrDefault(child => child.Id == tab.Id);
                if (tabViewModel != null)
                {
                    this.validationPairsCreatorFactory.GetValidationPairsCreator(tab).CreateValidationPairsFromDom(validationPairs, tab, tabViewModel);
                }
            }

            this.Validate(validationPairs);
        }
    }
}

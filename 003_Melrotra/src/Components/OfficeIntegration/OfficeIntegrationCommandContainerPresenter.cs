namespace Melrotra.Components.OfficeIntegration
{
    using Melrotra.Solution;
    using Melrotra.Solution.OfficeIntegrationContainer;

    /// <summary>
    /// Moves the children of one container between the solution's ribbon and the tree, each
    /// through the strategy of its kind; the strategies of containers use a presenter of their own
    /// for the level below.
    /// </summary>
    public class OfficeIntegrationCommandContainerPresenter : IOfficeIntegrationCommandContainerPresenter
    {
        private readonly IPushPullStrategyFactory pushPullStrategyFactory;
        private IOfficeIntegrationCommandContainer officeIntegrationCommandContainer;
        private IOfficeIntegrationViewModel officeIntegrationViewModel;
        private ITreeNavigatedViewModelSettings viewModelSettings;

        public OfficeIntegrationCommandContainerPresenter(IPushPullStrategyFactory pushPullStrategyFactory)
        {
            this.pushPullStrategyFactory = pushPullStrategyFactory;
        }

        public void Initialize(IOfficeIntegrationCommandContainer officeIntegrationCommandContainer, IOfficeIntegrationViewModel officeIntegrationViewModel, ITreeNavigatedViewModelSettings viewModelSettings)
        {
            this.officeIntegrationCommandContainer = officeIntegrationCommandContainer;
            this.officeIntegrationViewModel = officeIntegrationViewModel;
            this.viewModelSettings = viewModelSettings;
        }

        /// <summary>
        /// Adds a node for each child command, in their order.
        /// </summary>
        public void Show()
        {
            foreach (var command in this.officeIntegrationCommandContainer.Children)
            {
                this.pushPullStrategyFactory.CreateStrategy(command).Push(command, this.officeIntegrationViewModel, this.viewModelSettings);
            }
        }

        /// <summary>
        /// The container's children are replaced by those the child nodes give.
        /// </summary>
        public void Save()
        {
            this.officeIntegrationCommandContainer.Children.Clear();
            foreach (var child in this.officeIntegrationViewModel.Children)
            {
                this.pushPullStrategyFactory.CreateStrategy(child).Pull(child, this.officeIntegrationCommandContainer, this.viewModelSettings);
            }
        }
    }
}

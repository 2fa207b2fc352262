namespace Melrotra.Components.OfficeIntegration.Office2007
{
    using Melrotra.Components.Tree;
    using Melrotra.PatternBase;

    /// <summary>
    /// Adds a new element of one kind with an id of its own where the selection points, and
    /// selects it. The command can run while the selection or an element around it can hold
    /// an element of that kind.
    /// </summary>
    public abstract class AddOffice2007RibbonElementCommand : IRibbonCommand
    {
        private readonly IOfficeIntegrationRootViewModel rootViewModel;
        private readonly IElementAdder elementAdder;

        protected AddOffice2007RibbonElementCommand(IOfficeIntegrationRootViewModel rootViewModel, IOffice2007ViewModelFactory viewModelFactory, IElementAdder elementAdder)
        {
            this.rootViewModel = rootViewModel;
            this.ViewModelFactory = viewModelFactory;
            this.elementAdder = elementAdder;
        }

        protected IOffice2007ViewModelFactory ViewModelFactory { get; private set; }

        public bool CanExecute()
        {
            return OfficeIntegrationElementPlacement.CanPlace(this.rootViewModel, this.CanHold);
        }

        public void Execute()
        {
            var element = this.CreateElement();
            element.EnsureUniqueness();
            OfficeIntegrationElementPlacement.Place(this.rootViewModel, this.elementAdder, element, this.CanHold);
        }

        protected abstract IOfficeIntegrationViewModel CreateElement();

        protected abstract bool CanHold(ITreeNodeViewModel container);
    }
}

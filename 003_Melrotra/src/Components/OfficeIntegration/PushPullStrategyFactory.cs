/*
 * Resolves the push or pull strategy for one ribbon element; the container presenter asks for one
 * per child command in Show and per child node in Save.
 */
namespace Melrotra.Components.OfficeIntegration
{
    using Melrotra.Components.Tree;
    using Melrotra.Solution.OfficeIntegrationContainer;
    using Ninject;
    using Ninject.Syntax;

    /// <summary>
    /// Finds a strategy by the name of the model's type, for example "Office2007Button" or
    /// "Office2007ButtonViewModel", against the metadata of the strategy bindings.
    /// </summary>
    public class PushPullStrategyFactory : IPushPullStrategyFactory
    {
        /// <summary>
        /// Metadata keys that the strategy bindings must set to their model's type name.
        /// </summary>
        public const string CommandNameKey = "CommandName";
        public const string ViewModelNameKey = "ViewModelName";

        private readonly IResolutionRoot resolutionRoot;

        public PushPullStrategyFactory(IResolutionRoot resolutionRoot)
        {
            this.resolutionRoot = resolutionRoot;
        }

        public IPushStrategy CreateStrategy(IOfficeIntegrationCommand officeIntegrationCommand)
        {
            // Only the runtime type's name, without namespace, is compared; Ninject's Get throws
            // when no binding carries that name, or when more than one does.
            return this.resolutionRoot.Get<IPushStrategy>(metadata => metadata.Get<string>(CommandNameKey) == officeIntegrationCommand.GetType().Name);
        }

        public IPullStrategy CreateStrategy(ITreeNodeViewModel officeIntegrationViewModel)
        {
            // The pull overload takes a tree node, so it is chosen by the argument's static type.
            return this.resolutionRoot.Get<IPullStrategy>(metadata => metadata.Get<string>(ViewModelNameKey) == officeIntegrationViewModel.GetType().Name);
        }
    }
}

using Ninject;
using Ninject.Syntax;

namespace Melrotra.Components.FileProperties
{
    /// <summary>
    /// Factory creating the view model for the <see cref="FilePropertiesPresenter"/>.
    /// </summary>
    public class FilePropertiesFactory : IFilePropertiesFactory
    {
        private readonly IResolutionRoot resolutionRoot;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="resolutionRoot">The resolution root.</param>
        public FilePropertiesFactory(IResolutionRoot resolutionRoot)
        {
            this.resolutionRoot = resolutionRoot;
        }

        /// <summary>
        /// Creates the file property group view model.
        /// </summary>
        /// <returns>The view model.</returns>
        public IFilePropertyGroupViewModel CreateFilePropertyGroupViewModel()
        {
            // Each call gives a new instance, as the group and property bindings are transient.
            return resolutionRoot.Get<IFilePropertyGroupViewModel>();
        }

        /// <summary>
        /// Creates the file property view model.
        /// </summary>
        /// <returns>The view model.</returns>
        public IFilePropertyViewModel CreateFilePropertyViewModel()
        {
            return resolutionRoot.Get<IFilePropertyViewModel>();
        }
    }
}

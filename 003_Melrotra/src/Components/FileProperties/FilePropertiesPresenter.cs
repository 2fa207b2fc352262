using Melrotra.Solution.FileProperties;
using Melrotra.Components;

namespace Melrotra.Components.FileProperties
{
    /// <summary>
    /// Presenter for the file properties view.
    /// </summary>
    internal sealed class FilePropertiesPresenter : ComponentPresenter
    {
        private readonly IFileProperties fileProperties;
        private readonly IFilePropertiesFactory filePropertiesFactory;
        private readonly IFilePropertiesViewModel filePropertiesViewModel;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="filePropertiesViewModel">The properties view model provided by the view.</param>
        /// <param name="fileProperties">The file properties.</param>
        /// <param name="filePropertiesFactory">The file properties factory.</param>
        public FilePropertiesPresenter(IFilePropertiesViewModel filePropertiesViewModel, IFileProperties fileProperties, IFilePropertiesFactory filePropertiesFactory)
        {
            this.filePropertiesViewModel = filePropertiesViewModel;
            this.fileProperties = fileProperties;
            this.filePropertiesFactory = filePropertiesFactory;
        }

        /// <summary>
        /// Shows the file properties.
        /// </summary>
        public override void Show()
        {
            // Clearing first keeps repeated Show calls from adding the groups a second time.
            filePropertiesViewModel.FilePropertyGroupViewModels.Clear();
            foreach (IPropertyGroup propertyGroup in fileProperties.PropertyGroups)
            {
                var filePropertyGroupViewModel = filePropertiesFactory.CreateFilePropertyGroupViewModel();
                // The group id is used as its shown label as is, with no translation.
                filePropertyGroupViewModel.Label= propertyGroup.Id;
                foreach (IProperty property in propertyGroup.Properties)
                {
                    var filePropertyViewModel = filePropertiesFactory.CreateFilePropertyViewModel();
                    filePropertyViewModel.Id = property.Id;
                    // Values are copied at show time; later changes to the file properties are not
                    // shown until Show runs again.
                    filePropertyViewModel.Value = property.Value;
                    filePropertyGroupViewModel.PropertyViewModels.Add(filePropertyViewModel);
                }
                // Each group is added only after all its properties, so a bound view sees it
                // complete.
                filePropertiesViewModel.FilePropertyGroupViewModels.Add(filePropertyGroupViewModel);
            }
        }
        
        /// <summary>
        /// Saves the file properties.
        /// </summary>
        public override void Save()
        {
            // No need to do anything when saving.
        }
    }
}

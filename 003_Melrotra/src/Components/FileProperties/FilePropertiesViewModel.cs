using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melrotra.Components.FileProperties 
{
    /// <summary>
    /// Holds information on the view model for the <see cref="FilePropertiesView"/>. 
    /// </summary>
    public class FilePropertiesViewModel : IFilePropertiesViewModel
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public FilePropertiesViewModel()
        {
            // An observable collection, so a bound WPF view updates when Show clears and refills
            // it.
            FilePropertyGroupViewModels = new ObservableCollection<IFilePropertyGroupViewModel>();
        }

        /// <summary>
        /// Gets the file property groups.
        /// </summary>
        /// <value>The file property groups.</value>
        public IList<IFilePropertyGroupViewModel> FilePropertyGroupViewModels { get; private set; }
    }

    /// <summary>
    /// Holds information on the sub view model for the <see cref="FilePropertiesView"/>. 
    /// </summary>
    public class FilePropertyGroupViewModel : IFilePropertyGroupViewModel
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public FilePropertyGroupViewModel()
        {
            // Observable for the same reason, although the presenter fills it before the group is
            // added to the view.
            PropertyViewModels = new ObservableCollection<IFilePropertyViewModel>();
        }

        /// <summary>
        /// Gets or sets the file view model's label.
        /// </summary>
        /// <value>The file view model's label.</value>
        public string Label { get; set; }

        /// <summary>
        /// Gets the file property view models.
        /// </summary>
        /// <value>The file property view models.</value>
        public IList<IFilePropertyViewModel> PropertyViewModels { get; private set; }
    }

    /// <summary>
    /// Holds information on the sub view model for the <see cref="FilePropertiesView"/>. 
    /// </summary>
    public class FilePropertyViewModel : IFilePropertyViewModel
    {
        /// <summary>
        /// Gets or sets the property's identifier.
        /// </summary>
        /// <value>The property's identifier.</value>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the property's value.
        /// </summary>
        /// <value>The property's value.</value>
        public string Value { get; set; }
    }
}

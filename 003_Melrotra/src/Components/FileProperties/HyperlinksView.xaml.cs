namespace Melrotra.Components.FileProperties
{
    // Using.
    using System.Windows.Controls;
    using Melrotra.PatternBase;
    using Ninject;

    /// <summary>
    /// Interaction logic for FilePropertiesView.xaml
    /// </summary>
    public partial class FilePropertiesView : UserControl, IComponentView
    {
        #region Constructors

        /// <summary>
        /// Creates a new instance of <see cref="FilePropertiesView"/>.
        /// </summary>
        public FilePropertiesView()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the view as a <see cref="UserControl"/>.
        /// </summary>
        public UserControl AsUserControl
        {
            get
            {
                // Returns this same instance as the hostable control.
                return this;
            }
        }

        /// <summary>
        /// Initializes the view.
        /// </summary>
        /// <param name="viewModel">The view model used as the data context.</param>
        [Inject]
        public void Initialize(IFilePropertiesViewModel viewModel)
        {
            // Ninject calls this after construction when it resolves the view. Until then
            // DataContext stays unset, and a view created with new never gets it.
            this.DataContext = viewModel;
        }

        #endregion
    }
}

namespace Melrotra.Components.EmptyWorkspace
{
    // Using.
    using System.Windows.Controls;
    using Melrotra.PatternBase;

    /// <summary>
    /// Interaction logic for EmptyWorkspaceView.xaml
    /// </summary>
    public partial class EmptyWorkspaceView : UserControl, IComponentView
    {
        #region Constructors

        /// <summary>
        /// Creates a new instance of <see cref="EmptyWorkspaceView"/>.
        /// </summary>
        public EmptyWorkspaceView()
        {
            // Loads the markup for this view; without it the control has no content when hosted.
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
                // The view is itself the hostable control, so callers going through IComponentView
                // get this same instance.
                return this;
            }
        }

        #endregion
    }
}

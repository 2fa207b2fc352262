/*
 * Wraps the link details XAML view in a user control and, through AsUserControl, hands itself to
 * callers that work with the IContentItemLinkDetailsView interface rather than the concrete
 * control.
 */
using System.Windows.Controls;

namespace Melrotra.Components.ContentItems
{
    /// <summary>
    /// Interaction logic for ContentItemLinkDetailsView.xaml
    /// </summary>
    public partial class ContentItemLinkDetailsView : UserControl, IContentItemLinkDetailsView
    {
        #region Constructors (1) 

        public ContentItemLinkDetailsView()
        {
            InitializeComponent();
        }

        #endregion Constructors 

        #region Properties (1) 

        public UserControl AsUserControl
        {
            get { return this; }
        }

        #endregion Properties 
    }
}

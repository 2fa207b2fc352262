/*
 * Code-behind for the user detail view, which hands itself out as a UserControl through
 * AsUserControl.
 */
using System.Windows.Controls;
using Melrotra.PatternBase;

namespace Melrotra.Components.Users
{
    public partial class UserDetailView : IUserDetailView
    {
        public UserDetailView()
        {
            InitializeComponent();
        }

        public UserControl AsUserControl { get { return this; } }
    }
}

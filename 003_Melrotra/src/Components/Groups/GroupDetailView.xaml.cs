using System.Windows.Controls;

namespace Melrotra.Components.Groups
{
   /// <summary>
   /// The name, product functions and users of the group it gets as data context.
   /// </summary>
   public partial class GroupDetailView :
      UserControl,
      IGroupDetailView
   {  public GroupDetailView()
      {  InitializeComponent();
      }

      public UserControl AsUserControl
      {  get
         {  return this;
         }
      }
   }
}

using Ninject;

namespace Melrotra.Components.Groups
{
   /// <summary>
   /// The groups in a list, and the selected one's name, product functions and users beside it.
   /// </summary>
   public partial class GroupsView :
      ComponentViewBase
   {  public GroupsView()
      {  InitializeComponent();
         CommandBindings.AddRange(CreateCopyPasteCutCommandBindings());
      }

      /// <summary>
      /// Ninject calls this after construction; the detail view shows the selected group, which
      /// its host takes as data context.
      /// </summary>
      [Inject]
      public void Initialize(IGroupsViewModel viewModel, IGroupDetailView groupDetailView)
      {  DataContext = viewModel;
         detailView.Content = groupDetailView.AsUserControl;
      }
   }
}

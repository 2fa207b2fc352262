using Ninject;
using Melrotra.Components.Base;
using Melrotra.Components.ClipboardContainer;
using Melrotra.PatternBase;

namespace Melrotra.Components.Groups
{
   /// <summary>
   /// Copies the selected group, then deletes it through the delete command bound under
   /// <see cref="GroupsModule.DeleteGroupCommand"/>.
   /// </summary>
   public class GroupsCutCommand :
      ComponentCutCommand
   {  public GroupsCutCommand(ICopyCommand copyCommand, [Named(GroupsModule.DeleteGroupCommand)] IRibbonCommand deleteElementCommand)
      :  base(copyCommand, deleteElementCommand)
      {
      }
   }
}

using System;

namespace Melrotra.Components.Groups
{
   /// <summary>
   /// A user listed in a group, ticked when the user is a member. Serializable, since it is copied
   /// with its group.
   /// </summary>
   [Serializable]
   public class GroupsUserViewModel :
      IGroupsUserViewModel
   {  public string Id
      {  get;
         set;
      }

      public string WindowsLoginName
      {  get;
         set;
      }

      public bool Selected
      {  get;
         set;
      }
   }
}

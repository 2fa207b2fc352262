/*
 * Holds the solution's users and groups, along with descriptors that check login names and group
 * names for uniqueness.
 */
using System.Collections.Generic;
using System.Linq;
using Melrotra.Validation.Descriptors;

namespace Melrotra.Solution.UserManagementContainer
{
    public class UserManagement : IUserManagement
    {
        public const string DefaultUserName = "Default";
        
        public UserManagement()
        {
            // Empty until a users file is loaded, so a solution without users refuses every
            // function instead of failing.
            Users = new List<IUser>();
            Groups = new List<IGroup>();
            // Each descriptor reads the current Users or Groups property through its lambda, so it
            // still sees a list that replaces the one assigned in the constructor.
            UniqueUsersDescriptor = new UniqueElementsDescriptor(() => Users.Select(user => user.WindowsLoginName));
            UniqueGroupsDescriptor = new UniqueElementsDescriptor(() => Groups.Select(group => group.GroupName));
        }

        public IList<IUser> Users { get; set; }
        public IList<IGroup> Groups { get; set; }
        public IDomValidationDescriptor UniqueUsersDescriptor { get; private set; }
        public IDomValidationDescriptor UniqueGroupsDescriptor { get; private set; }
    }
}

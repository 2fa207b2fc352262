/*
 * Holds the user list and the group list, both replaceable, plus validation descriptors for the
 * uniqueness of users and of groups.
 */
using System.Collections.Generic;
using Melrotra.Validation.Descriptors;

namespace Melrotra.Solution.UserManagementContainer
{
    public interface IUserManagement
    {
        IList<IUser> Users { get; set; }
        IList<IGroup> Groups { get; set; }
        IDomValidationDescriptor UniqueUsersDescriptor { get; }
        IDomValidationDescriptor UniqueGroupsDescriptor { get; }
    }
}

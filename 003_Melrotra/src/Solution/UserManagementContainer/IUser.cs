/*
 * Describes a user by Windows login name and id, with a list of related groups and a descriptor
 * that validates the login name.
 */
using System.Collections.Generic;
using Melrotra.Validation.Descriptors;

namespace Melrotra.Solution.UserManagementContainer
{
    public interface IUser
    {
        string WindowsLoginName { get; set; }

        NotEmptyOnlyAllowedUsernameCharacterDescriptor WindowsLoginNameNotEmptyOnlyAllowedUsernameCharacterDescriptor { get; }

        IList<IGroup> RelatedGroups { get; }

        string Id { get; set; }
    }
}

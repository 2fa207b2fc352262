/*
 * A user identified by a Windows login name, holding the groups that grant its rights and a
 * validation descriptor for the login name.
 */
using System.Collections.Generic;
using Melrotra.Validation.Descriptors;

namespace Melrotra.Solution.UserManagementContainer
{
    public class User : IUser
    {
        public User(string windowsLoginName, string id)
        {

            WindowsLoginName = windowsLoginName;
            RelatedGroups = new List<IGroup>();
            Id = id;
            // The lambda reads WindowsLoginName when validation runs, so a later change to the
            // name is what gets checked.
            System.Func<string> getWindowsLoginName = () => WindowsLoginName;
            WindowsLoginNameNotEmptyOnlyAllowedUsernameCharacterDescriptor = new NotEmptyOnlyAllowedUsernameCharacterDescriptor(getWindowsLoginName);
        }
     
        public IList<IGroup> RelatedGroups { get; private set; }
        public string WindowsLoginName { get; set; }
        public string Id { get; set; }
        public NotEmptyOnlyAllowedUsernameCharacterDescriptor WindowsLoginNameNotEmptyOnlyAllowedUsernameCharacterDescriptor { get; private set; }
    }
}

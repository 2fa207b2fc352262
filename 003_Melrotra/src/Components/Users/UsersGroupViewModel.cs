using System;

namespace Melrotra.Components.Users
{
    /// <summary>
    /// A group listed for a user, ticked when the user is a member.
    /// </summary>
    [Serializable]
    public class UsersGroupViewModel : IUsersGroupViewModel
    {
        public string GroupName { get; set; }

        public bool Selected { get; set; }

        public string Id { get; set; }
    }
}

/*
 * Builds the solution's groups and users from the users file at the path the named provider
 * returns, then hands both lists to the shared user management object. Groups are read first, so
 * each user's group references can be resolved by Id to those same group objects.
 * UserManagementSaver writes the same shape using the element names declared here.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Ninject;
using Melrotra.Common;

namespace Melrotra.Solution.UserManagementContainer
{
    /// <summary>
    /// Reads the users file: <c>UserManagement/Groups/Group</c> (Id, GroupName, ProductFunction
    /// children with Id and Label) and <c>UserManagement/Users/User</c> (Id, WindowsLoginName, Group
    /// children naming a group by Id).
    /// </summary>
    public class UserManagementLoader : IUserManagementLoader
    {
        /// <summary>
        /// UserManagementSaver also uses these names, so a change here alters both the format that
        /// is read and the format that is written.
        /// </summary>
        public const string RootElementName = "UserManagement";
        public const string GroupsElementName = "Groups";
        public const string GroupElementName = "Group";
        public const string UsersElementName = "Users";
        public const string UserElementName = "User";
        public const string ProductFunctionElementName = "ProductFunction";

        private readonly IUserManagement userManagement;
        private readonly IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler;
        private readonly ISolutionContentPathProvider userManagementPathProvider;

        public UserManagementLoader(IUserManagement userManagement, IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler, [Named(SolutionModule.UserManagementPathProviderName)] ISolutionContentPathProvider userManagementPathProvider)
        {
            this.userManagement = userManagement;
            this.xmlDocumentFromFileSystemHandler = xmlDocumentFromFileSystemHandler;
            this.userManagementPathProvider = userManagementPathProvider;
        }

        public void Load()
        {
            // New lists on every load, so a second load replaces what the first put in; a missing
            // users file gives a solution without users and groups.
            var groups = new List<IGroup>();
            var users = new List<IUser>();
            XDocument document = this.xmlDocumentFromFileSystemHandler.Load(this.userManagementPathProvider.Path);
            if (document != null)
            {
                // Elements is applied to a sequence, so groups from every Groups element under the
                // root are read in document order, and a root without Groups yields none.
                foreach (XElement groupElement in document.Root.Elements(GroupsElementName).Elements(GroupElementName))
                {
                    var group = new Group
                    {
                        Id = groupElement.GetAttributeValueAsString("Id"),
                        GroupName = groupElement.GetAttributeValueAsString("GroupName")
                    };
                    foreach (XElement productFunctionElement in groupElement.Elements(ProductFunctionElementName))
                    {
                        // The value is set through the indexer, so a repeated ProductFunction Id
                        // replaces the earlier label instead of throwing; for example, Id "A" with
                        // label "x" and then "y" keeps "y".
                        group.ProductFunctions[productFunctionElement.GetAttributeValueAsString("Id")] = productFunctionElement.GetAttributeValueAsString("Label");
                    }

                    groups.Add(group);
                }

                foreach (XElement userElement in document.Root.Elements(UsersElementName).Elements(UserElementName))
                {
                    var user = new User(userElement.GetAttributeValueAsString("WindowsLoginName"), userElement.GetAttributeValueAsString("Id"));
                    foreach (string groupId in userElement.Elements(GroupElementName).Select(groupElement => groupElement.GetAttributeValueAsString("Id")))
                    {
                        // First throws when no group has the given Id, so one unknown group
                        // reference stops the whole load before the lists are assigned. When two
                        // groups share an Id, the one read first is used.
                        user.RelatedGroups.Add(groups.First(group => group.Id == groupId));
                    }

                    users.Add(user);
                }
            }

            // Both lists are assigned only after both loops finish, so a load that throws leaves
            // the previous groups and users in place.
            this.userManagement.Groups = groups;
            this.userManagement.Users = users;
        }
    }
}

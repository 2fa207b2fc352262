/*
 * Rebuilds the whole users file from the shared user management object on each save, replacing
 * whatever the file held before. Groups are written before users, and each user refers to its
 * groups only by Id, which matches how UserManagementLoader resolves them.
 */
using System.Linq;
using System.Xml.Linq;
using Ninject;
using Melrotra.Common;

namespace Melrotra.Solution.UserManagementContainer
{
    /// <summary>
    /// Writes the users and groups to the users file in the shape <see cref="UserManagementLoader"/>
    /// reads.
    /// </summary>
    public class UserManagementSaver : IUserManagementSaver
    {
        private readonly IUserManagement userManagement;
        private readonly IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler;
        private readonly ISolutionContentPathProvider userManagementPathProvider;

        public UserManagementSaver(IUserManagement userManagement, IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler, [Named(SolutionModule.UserManagementPathProviderName)] ISolutionContentPathProvider userManagementPathProvider)
        {
            this.userManagement = userManagement;
            this.xmlDocumentFromFileSystemHandler = xmlDocumentFromFileSystemHandler;
            this.userManagementPathProvider = userManagementPathProvider;
        }

        /// <summary>
        /// Groups, product functions and users are written in the order their collections
        /// enumerate. The XAttribute constructor throws on a null value, so a null Id, name, label
        /// or login name makes Save throw. A related group is written by its Id alone, and the
        /// loader expects to find every such Id among the groups.
        /// </summary>
        public void Save()
        {
            var document = new XDocument(new XElement(
                UserManagementLoader.RootElementName,
                new XElement(
                    UserManagementLoader.GroupsElementName,
                    this.userManagement.Groups.Select(group => new XElement(
                        UserManagementLoader.GroupElementName,
                        new XAttribute("Id", group.Id),
                        new XAttribute("GroupName", group.GroupName),
                        group.ProductFunctions.Select(productFunction => new XElement(
                            UserManagementLoader.ProductFunctionElementName,
                            new XAttribute("Id", productFunction.Key),
                            new XAttribute("Label", productFunction.Value)))))),
                new XElement(
                    UserManagementLoader.UsersElementName,
                    this.userManagement.Users.Select(user => new XElement(
                        UserManagementLoader.UserElementName,
                        new XAttribute("Id", user.Id),
                        new XAttribute("WindowsLoginName", user.WindowsLoginName),
                        user.RelatedGroups.Select(group => new XElement(UserManagementLoader.GroupElementName, new XAttribute("Id", group.Id))))))));
            // The XElement constructors enumerate their content immediately, so the document is
            // complete before this call, and a failure while building it leaves the file
            // untouched.
            this.xmlDocumentFromFileSystemHandler.Save(document, this.userManagementPathProvider.Path);
        }
    }
}

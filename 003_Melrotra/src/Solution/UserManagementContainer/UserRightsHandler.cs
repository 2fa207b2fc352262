/*
 * Decides whether the current Windows user may use a function. The function must be licensed, and
 * then the user, or the fallback "Default" user, must be in a group that holds it. The caller's id
 * is matched against each product function's OldId, and group dictionaries are searched by the
 * matched function's Id.
 */
using System;
using System.Linq;
using Melrotra.Common;
using Melrotra.Common.License;

namespace Melrotra.Solution.UserManagementContainer
{
    public class UserRightsHandler : IUserRightsHandler
    {
        private readonly ILicenseHandler licenseHandler;
        private readonly IUserManagement userManagement;
        private readonly IProductFunctionLoader productFunctionLoader;
        private readonly IEnvironment environment;

        public UserRightsHandler(ILicenseHandler licenseHandler, IUserManagement userManagement, IProductFunctionLoader productFunctionLoader, IEnvironment environment)
        {
            this.licenseHandler = licenseHandler;
            this.userManagement = userManagement;
            this.productFunctionLoader = productFunctionLoader;
            this.environment = environment;
        }

        public bool IsFunctionEnabled(string function)
        {
            // The && means the user lookup runs only for licensed functions.
            return licenseHandler.IsFunctionLicensed(function) && IsFunctionEnabledForUser(function, environment.GetCurrentUserName());
        }

        private bool IsFunctionEnabledForUser(string functionId, string username)
        {
            const string defaultUsername = "Default";
            var productFunctions = productFunctionLoader.GetAvailableProductFunctionsAsExtendedList();
            // The lookup is by OldId. For example, an OldId that maps to Id "18.7" requires groups
            // to contain the key "18.7".
            var function = productFunctions.Where(extendedFunction => extendedFunction.OldId == functionId).FirstOrDefault();
            // Login names are compared without regard to case. When there is no match, the
            // "Default" user's rights apply. If neither exists, the result is false.
            var user = userManagement.Users.Where(u => u.WindowsLoginName.ToLower() == username.ToLower()).FirstOrDefault() ?? userManagement.Users.Where(u => u.WindowsLoginName.ToLower() == defaultUsername.ToLower()).FirstOrDefault();
            if (function != null && user != null)
            {
                return user.RelatedGroups.Any(relatedGroup => FunctionIsEnabledForGroup(relatedGroup, function.Id));
            }
            // A user asking for a function that is not in the product function list is allowed it.
            if (function == null && user != null)
            {
                return true;
            }
            return false;
        }

        private bool FunctionIsEnabledForGroup(IGroup relatedGroup, string functionId)
        {
            var functionIsEnabled = false;
            // Dictionary keys are unique, so a count of exactly one means the group has the key.
            if (relatedGroup.ProductFunctions.Where(groupFunction => groupFunction.Key == functionId).Count() == 1)
            {
                functionIsEnabled = true;
            }
            return functionIsEnabled;
        }
    }
}

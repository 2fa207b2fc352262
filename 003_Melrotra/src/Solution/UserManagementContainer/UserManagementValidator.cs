/*
 * Collects every user management validation result by sending descriptors through the rule engine.
 * The two uniqueness descriptors check the whole user and group lists, and after them each user's
 * login descriptor and each group's name descriptor is evaluated. Each result keeps its
 * descriptor, so a caller can tell which entry failed.
 */
using System.Collections.Generic;
using System.Linq;
using bbv.Common.RuleEngine;
using Melrotra.Validation;

namespace Melrotra.Solution.UserManagementContainer
{
    public class UserManagementValidator : IUserManagementValidator
    {
        private readonly IRuleEngine ruleEngine;
        private readonly IUserManagement userManagement;

        public UserManagementValidator(IRuleEngine ruleEngine, IUserManagement userManagement)
        {
            this.ruleEngine = ruleEngine;
            this.userManagement = userManagement;
        }

        /// <summary>
        /// One result for the unique user names, one for the unique group names, then one per user
        /// login and one per group name.
        /// </summary>
        public IList<IValidationResult> Validate()
        {
            var validationResults = new List<IValidationResult>
            {
                this.ruleEngine.Evaluate(this.userManagement.UniqueUsersDescriptor),
                this.ruleEngine.Evaluate(this.userManagement.UniqueGroupsDescriptor)
            };
            // AddRange enumerates the lazy Select right away, so every rule runs now against the
            // current lists. For example, 3 users and 2 groups give 2 + 3 + 2 = 7 results, and
            // with no users or groups only the 2 uniqueness results remain.
            validationResults.AddRange(this.userManagement.Users.Select(user => this.ruleEngine.Evaluate(user.WindowsLoginNameNotEmptyOnlyAllowedUsernameCharacterDescriptor)));
            validationResults.AddRange(this.userManagement.Groups.Select(group => this.ruleEngine.Evaluate(group.GroupNameOnlyAllowsAlphaNumericDescriptor)));
            return validationResults;
        }
    }
}

/*
 * Describes a user group by its id and name, with a string-to-string map of product functions and
 * a descriptor that validates the name.
 */
using System.Collections.Generic;
using Melrotra.Validation.Descriptors;

namespace Melrotra.Solution.UserManagementContainer
{
    public interface IGroup
    {
        string Id { get; set; }
        string GroupName { get; set; }
        IDictionary<string, string> ProductFunctions { get; set; }
        NotEmptyOnlyAlphaNumericDescriptor GroupNameOnlyAllowsAlphaNumericDescriptor { get; }
    }
}

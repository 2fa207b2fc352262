/*
 * A user group with a name, an id and a dictionary of product functions. The group carries a
 * validation descriptor that checks its name.
 */
using System;
using System.Collections.Generic;
using Melrotra.Validation;
using Melrotra.Validation.Descriptors;

namespace Melrotra.Solution.UserManagementContainer
{
    public class Group : IGroup
    {
        public Group()
        {
            ProductFunctions = new Dictionary<string, string>();
            // The lambda reads GroupName at validation time, so a rename made after construction
            // is still the value that gets validated.
            Func<string> getGroupName = () => GroupName;
            GroupNameOnlyAllowsAlphaNumericDescriptor = new NotEmptyOnlyAlphaNumericDescriptor(getGroupName);
        }
        
        public NotEmptyOnlyAlphaNumericDescriptor GroupNameOnlyAllowsAlphaNumericDescriptor { get; private set; }
        public IDictionary<string,string>ProductFunctions { get; set; }
        public string Id { get; set; }
        public string GroupName {get; set;}
    }
}

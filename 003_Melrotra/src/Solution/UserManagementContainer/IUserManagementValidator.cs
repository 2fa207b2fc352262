using Melrotra.Validation;

namespace Melrotra.Solution.UserManagementContainer
{
    /// <summary>
    /// Validates the users and groups: unique, well-formed names.
    /// </summary>
    public interface IUserManagementValidator : IValidator
    {
    }
}

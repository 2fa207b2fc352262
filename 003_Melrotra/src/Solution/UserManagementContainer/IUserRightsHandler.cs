/*
 * Answers whether a function, given by its name, is enabled.
 */
namespace Melrotra.Solution.UserManagementContainer
{
    public interface IUserRightsHandler
    {
        bool IsFunctionEnabled(string function);
    }
}

namespace Melrotra.Solution.UserManagementContainer
{
    /// <summary>
    /// Loads the users and groups of the solution.
    /// </summary>
    public interface IUserManagementLoader : ISolutionContentLoader
    {
    }
}

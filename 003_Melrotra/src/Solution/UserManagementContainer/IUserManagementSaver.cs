namespace Melrotra.Solution.UserManagementContainer
{
    /// <summary>
    /// Writes the users and groups of the solution to the users file.
    /// </summary>
    public interface IUserManagementSaver : ISolutionContentSaver
    {
    }
}

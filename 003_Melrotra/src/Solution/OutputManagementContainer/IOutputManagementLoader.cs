namespace Melrotra.Solution.OutputManagementContainer
{
    /// <summary>
    /// Loads the output management profiles.
    /// </summary>
    public interface IOutputManagementLoader : ISolutionContentLoader
    {
    }
}

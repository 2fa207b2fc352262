/*
 * Pairs a command name with a command argument, both settable strings.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public interface IOfficeIntegrationCommandDefinition
    {
        string CommandName { get; set; }

        string CommandArgument { get; set; }
    }
}

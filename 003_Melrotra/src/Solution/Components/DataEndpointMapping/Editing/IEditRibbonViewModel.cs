/*
 * Ribbon state: the command that inserts a function into a text box, and whether insertion is
 * enabled.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public interface IEditRibbonViewModel
	{
		IInsertFunctionInTextBoxCommand InsertFunctionInTextBoxCommand { get; }

		bool InsertionEnabled { get; }
	}
}

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing.Commands
{
	using Melrotra.PatternBase;

	/// <summary>
	/// Inserts a mapping of one target type.
	/// </summary>
	public interface IInsertMappingCommand : IRibbonCommand
	{
	}
}

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing.Commands
{
	/// <summary>
	/// Event topics the mapping commands are published on; publishers and subscribers must use the
	/// same string.
	/// </summary>
	public static class DataEndpointMappingCommandNames
	{
		public const string MoveUp = "topic://MoveUpDataEndpointMapping";
		public const string MoveDown = "topic://MoveDownDataEndpointMapping";
		public const string DeleteMapping = "topic://DeleteDataEndpointMapping";
		public const string EditMapping = "topic://EditDataEndpointMapping";
	}
}

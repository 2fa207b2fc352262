/*
 * One connector configuration, with an id, an id name, a connector type, a path and a filter
 * pattern.
 */
namespace Melrotra.Solution.ConnectorConfigurationContainer
{
	public interface IConfigurationItem
	{
		string Id { get; set; }
		string IdName { get; set; }
		string ConnectorType { get; set; }
		string Path { get; set; }
		string FilterPattern { get; set; }
	}
}

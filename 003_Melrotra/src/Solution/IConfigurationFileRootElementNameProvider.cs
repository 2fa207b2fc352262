/*
 * Provides the name of the root element of a configuration file.
 */
namespace Melrotra.Solution
{
	public interface IConfigurationFileRootElementNameProvider
	{
		string ConfigurationFileRootElementName { get; }
	}
}

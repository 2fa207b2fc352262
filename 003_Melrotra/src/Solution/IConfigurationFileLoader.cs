/*
 * Loads a modifiable config file, given the path of a temporary folder.
 */
namespace Melrotra.Solution
{
	public interface IConfigurationFileLoader
	{
		void Load(IModifiableConfigFile configFile, string tempFolderPath);
	}
}

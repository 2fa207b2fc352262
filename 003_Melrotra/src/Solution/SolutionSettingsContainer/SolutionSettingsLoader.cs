/*
 * Copies the IDName and Version values from the solution file's DataDefinitionTable element into
 * the shared settings object.
 */
using System.Linq;

namespace Melrotra.Solution.SolutionSettingsContainer
{
    public class SolutionSettingsLoader : ISolutionSettingsLoader
    {
        private readonly ISolutionSettings solutionSettings;
        private readonly ISolutionFile solutionFile;

        public SolutionSettingsLoader(ISolutionSettings solutionSettings, ISolutionFile solutionFile)
        {
            this.solutionSettings = solutionSettings;
            this.solutionFile = solutionFile;
        }

        public void Load()
        {
            var settingsNode = solutionFile.File.Element("DataDefinitionTable");
            // Single throws unless exactly one IDName child exists, and likewise for Version, so a
            // malformed file stops the load with an exception.
            solutionSettings.Id = settingsNode.Elements("IDName").Single().Value;
            solutionSettings.Version = settingsNode.Elements("Version").Single().Value;
        }
    }
}

/*
 * Writes the shared settings' Id and Version back into the IDName and Version elements under
 * DataDefinitionTable in the solution file, overwriting their text in place.
 */
using System.Linq;
using System.Xml.Linq;

namespace Melrotra.Solution.SolutionSettingsContainer
{
    public class SolutionSettingsSaver : ISolutionSettingsSaver
    {
        private readonly ISolutionSettings solutionSettings;
        private readonly ISolutionFile solutionFile;

        public SolutionSettingsSaver(ISolutionSettings solutionSettings, ISolutionFile solutionFile)
        {
            this.solutionSettings = solutionSettings;
            this.solutionFile = solutionFile;
        }

        public void Save()
        {
            var dataDefinitionTable = solutionFile.File.Elements("DataDefinitionTable");
            // Single spans the IDName children of every matching DataDefinitionTable and throws
            // unless there is exactly one; missing elements are not created.
            dataDefinitionTable.Elements("IDName").Single().Value = solutionSettings.Id;
            dataDefinitionTable.Elements("Version").Single().Value = solutionSettings.Version;
        }
    }
}

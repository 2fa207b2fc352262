/*
 * Runs the legacy readers against the old mapping section of the configuration file. Load looks
 * for that section under the file's root; if the section is absent, nothing happens. Otherwise
 * each injected reader fills the one shared configuration in turn. Because legacy readers number
 * mappings by the configuration's count, reader order decides the sequence numbers.
 */
using System.Collections.Generic;
using Melrotra.Documents;
using Melrotra.Core;

namespace Melrotra.Solution.Components.DataEndpointMapping.Mapping.Compatibility
{
    public class LegacyDataEndpointMappingLoader : ILegacyDataEndpointMappingLoader
    {
        private readonly IModifiableConfigFile configurationFile;
        /// <summary>
        /// Wraps the configuration that all readers add to; Value is read once per reader.
        /// </summary>
        private readonly RuntimeContainerDependency<IDataEndpointMappingConfiguration> dataEndpointMappingConfigurationHost;
        private readonly IEnumerable<ILegacyConditionalDataEndpointMappingReader> conditionalDataEndpointMappingReaders;

        public LegacyDataEndpointMappingLoader(IModifiableConfigFile modifiableConfigFile, RuntimeContainerDependency<IDataEndpointMappingConfiguration> dataEndpointMappingConfigurationHost, IEnumerable<ILegacyConditionalDataEndpointMappingReader> conditionalDataEndpointMappingReaders)
        {
            configurationFile = modifiableConfigFile;
            this.dataEndpointMappingConfigurationHost = dataEndpointMappingConfigurationHost;
            this.conditionalDataEndpointMappingReaders = conditionalDataEndpointMappingReaders;
        }

        public void Load()
        {
            var dataEndpointMappingsElement = configurationFile.ConfigFile.Root.DataEndpointMappingsElement();
            if (dataEndpointMappingsElement == null)
            {
                return;
            }

            foreach (var reader in conditionalDataEndpointMappingReaders)
            {
                reader.Read(dataEndpointMappingsElement, dataEndpointMappingConfigurationHost.Value);
            }
        }
    }
}

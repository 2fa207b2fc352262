/*
 * Fills the configuration from the document at load time. Load asks the custom XML part reader for
 * the part in the Formulas namespace, the same one DataEndpointMappingSaver writes to. When that
 * part is found, every injected mapping reader reads its own element kind from it into the shared
 * configuration. Only when the part is not found does the legacy loader read the older
 * configuration layout, so the two paths never both run in one call.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Melrotra.Core;
using Melrotra.Documents.DocumentStorage;
using Melrotra.Solution.Components.DataEndpointMapping.Mapping.Compatibility;

namespace Melrotra.Solution.Components.DataEndpointMapping.Mapping
{
    public class DataEndpointMappingLoader : IDataEndpointMappingLoader
    {
        private readonly RuntimeContainerDependency<IDataEndpointMappingConfiguration> dataEndpointMappingConfiguration;
        private readonly IDocumentCustomXmlPartReader documentCustomXmlPartReader;
        private readonly ILegacyDataEndpointMappingLoader legacyDataEndpointMappingLoader;
        private readonly IEnumerable<IConditionalDataEndpointMappingReader> conditionalDataEndpointMappingReaders;

        public DataEndpointMappingLoader(RuntimeContainerDependency<IDataEndpointMappingConfiguration> dataEndpointMappingConfiguration, IEnumerable<IConditionalDataEndpointMappingReader> conditionalDataEndpointMappingReaders, IDocumentCustomXmlPartReader documentCustomXmlPartReader, ILegacyDataEndpointMappingLoader legacyDataEndpointMappingLoader)
        {
            this.dataEndpointMappingConfiguration = dataEndpointMappingConfiguration;
            this.conditionalDataEndpointMappingReaders = conditionalDataEndpointMappingReaders;
            this.documentCustomXmlPartReader = documentCustomXmlPartReader;
            this.legacyDataEndpointMappingLoader = legacyDataEndpointMappingLoader;
        }

        /// <summary>
        /// A document that has the new part is never read through the legacy path, even if it still
        /// carries old mappings.
        /// </summary>
        public void Load()
        {
            var loadCustomXmlPartResult = documentCustomXmlPartReader.Load(XNamespace.Get("http://schemas.melrotra.com/Formulas"));
            if (loadCustomXmlPartResult.Loaded)
            {
                ExecuteMappingReaders(loadCustomXmlPartResult);
            }
            else
            {
                ExecuteLegacyLoader();
            }
        }

        /// <summary>
        /// All readers share one configuration, so a reader that numbers elements without a
        /// sequence attribute by count depends on the readers that ran before it.
        /// </summary>
        private void ExecuteMappingReaders(LoadCustomXmlPartResult customXmlPartElementResult)
        {
            foreach (var dataReader in conditionalDataEndpointMappingReaders)
            {
                dataReader.Read(customXmlPartElementResult.Element, dataEndpointMappingConfiguration.Value);
            }
        }

        private void ExecuteLegacyLoader()
        {
            legacyDataEndpointMappingLoader.Load();
        }
    }
}

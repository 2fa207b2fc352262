/*
 * Finds the configured conditional mappings whose target type is "melrotraCustomXmlPartProperty"
 * and takes each one's identifier name as a namespace. It then passes that sequence of names to
 * AddMelrotraCustomXmlPartAndRemoveUnused on the given template. The configuration is reached
 * through the runtime container dependency's Value each time SaveTo runs.
 */
using Melrotra.Core;
using System.Collections.Generic;
using System.Linq;
using Melrotra.Solution.Word.Api;

namespace Melrotra.Solution.Components.DataEndpointMapping
{
    /// <summary>
    /// Writes one custom XML part into the template for each mapping targeting
    /// "melrotraCustomXmlPartProperty".
    /// </summary>
    public class CustomXmlPartsToWordTemplateSaver : ICustomXmlPartsToWordTemplateSaver
	{
        private readonly RuntimeContainerDependency<IDataEndpointMappingConfiguration> dataEndpointMappingConfiguration;

        public CustomXmlPartsToWordTemplateSaver(
			RuntimeContainerDependency<IDataEndpointMappingConfiguration> dataEndpointMappingConfiguration)
		{
            this.dataEndpointMappingConfiguration = dataEndpointMappingConfiguration;
		}

		public void SaveTo(IApiDocument wordTemplate)
		{
			var dataEndpointMappingsForSchemaReferenceStorages = GetDataEndpointMappingWithCustomXmlPartTargetType();

			// The Where in the helper and this Select are deferred, so the filtering runs when the
			// template method enumerates the names, and again on each further enumeration.
			var namespaces = dataEndpointMappingsForSchemaReferenceStorages.Select(dataEndpointMapping => dataEndpointMapping.Identifier.Name);

            wordTemplate.AddMelrotraCustomXmlPartAndRemoveUnused(namespaces);
		}

		private IEnumerable<ConditionalDataEndpointMapping<NameDataEndpointMappingIdentifier>> GetDataEndpointMappingWithCustomXmlPartTargetType()
		{
            return dataEndpointMappingConfiguration.Value.GetConditionalMappings<NameDataEndpointMappingIdentifier>()
                .Where(mapping => mapping.TargetType == "melrotraCustomXmlPartProperty");
		}
	}
}

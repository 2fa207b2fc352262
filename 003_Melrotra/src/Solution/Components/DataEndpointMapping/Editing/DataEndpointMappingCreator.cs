/*
 * Turns edited mapping rows back into a configuration, with one conditional mapping per row in
 * input order. Each row's TargetType string picks the identifier kind. Each of the three builders
 * copies Condition, Source, TargetType and SequenceNumber unchanged, and they differ only in the
 * identifier they attach.
 */
using System.Collections.Generic;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
    using Melrotra.Solution.Components.DataEndpointMapping.MasterProperties;

    public class DataEndpointMappingCreator : IDataEndpointMappingCreator
    {
        /// <summary>
        /// Returns a new configuration on each call and enumerates the input once. A null
        /// mappingViewModels throws at the foreach.
        /// </summary>
        public IDataEndpointMappingConfiguration Create(IEnumerable<IMappingViewModel> mappingViewModels)
        {
            var dataEndpointMappingConfiguration = new DataEndpointMappingConfiguration();
            foreach (var mappingViewModel in mappingViewModels)
            {
                // The string comparisons are ordinal and case-sensitive, so "view" or a null
                // TargetType falls through to the name-only branch. For example, TargetType
                // "PictureContentControl" with TargetName "Logo" gets a
                // NameDataEndpointMappingIdentifier holding "Logo".
                if (mappingViewModel.TargetType == "View")
                {
                    var conditionalMapping = CreateConditionalMappingForViewModelsWithoutTargetName(mappingViewModel);
                    dataEndpointMappingConfiguration.AddConditionalMapping(conditionalMapping);
                }
                else if (mappingViewModel.TargetType == "MasterProperty")
                {
                    var conditionalMapping = CreateConditionalMappingForViewModelsWithTargetNameAndTargetField(mappingViewModel);
                    dataEndpointMappingConfiguration.AddConditionalMapping(conditionalMapping);
                }
                else
                {
                    var conditionalMapping = CreateConditionalMappingForViewModelsWithTargetName(mappingViewModel);
                    dataEndpointMappingConfiguration.AddConditionalMapping(conditionalMapping);
                }
            }

            return dataEndpointMappingConfiguration;
        }

        /// <summary>
        /// View rows keep no target name or field: only the empty identifier is stored, so
        /// TargetName and TargetField are not carried into the mapping.
        /// </summary>
        private ConditionalDataEndpointMapping<EmptyDataEndpointMappingIdentifier> CreateConditionalMappingForViewModelsWithoutTargetName(IMappingViewModel mappingViewModel)
        {
            var conditionalMapping = new ConditionalDataEndpointMapping<EmptyDataEndpointMappingIdentifier>
            {
                Condition = mappingViewModel.Condition,
                Source = mappingViewModel.Source,
                TargetType = mappingViewModel.TargetType,
                Identifier = new EmptyDataEndpointMappingIdentifier(),
                SequenceNumber = mappingViewModel.SequenceNumber
            };

            return conditionalMapping;
        }

        /// <summary>
        /// Used for every TargetType other than "View" and "MasterProperty". Only TargetName is
        /// kept, so any TargetField on the row is not carried over.
        /// </summary>
        private ConditionalDataEndpointMapping<NameDataEndpointMappingIdentifier> CreateConditionalMappingForViewModelsWithTargetName(IMappingViewModel mappingViewModel)
        {
            var conditionalMapping = new ConditionalDataEndpointMapping<NameDataEndpointMappingIdentifier>
            {
                Condition = mappingViewModel.Condition,
                Source = mappingViewModel.Source,
                TargetType = mappingViewModel.TargetType,
                Identifier = new NameDataEndpointMappingIdentifier(mappingViewModel.TargetName),
                SequenceNumber = mappingViewModel.SequenceNumber
            };

            return conditionalMapping;
        }

        /// <summary>
        /// Master property rows need both parts. A row with TargetName "Customer" and TargetField
        /// "City" gets an identifier with Name "Customer" and Field "City".
        /// </summary>
        private ConditionalDataEndpointMapping<NameAndFieldDataEndpointMappingIdentifier> CreateConditionalMappingForViewModelsWithTargetNameAndTargetField(IMappingViewModel mappingViewModel)
        {
            var conditionalMapping = new ConditionalDataEndpointMapping<NameAndFieldDataEndpointMappingIdentifier>
            {
                Condition = mappingViewModel.Condition,
                Source = mappingViewModel.Source,
                TargetType = mappingViewModel.TargetType,
                Identifier = new NameAndFieldDataEndpointMappingIdentifier(mappingViewModel.TargetName, mappingViewModel.TargetField),
                SequenceNumber = mappingViewModel.SequenceNumber
            };

            return conditionalMapping;
        }
    }
}

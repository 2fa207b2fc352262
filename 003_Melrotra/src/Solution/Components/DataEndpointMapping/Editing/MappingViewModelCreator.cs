/*
 * Builds editor rows from a configuration, the reverse of DataEndpointMappingCreator. Create asks
 * the configuration for its mappings by identifier kind: empty first, then name, then
 * name-and-field. It hands each mapping to the overload for that kind, which gets a row from the
 * injected factory and fills it. Where the identifier has no name or field, the row gets empty
 * strings in those parts.
 */
using System.Collections.Generic;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
    using MasterProperties;

    public class MappingViewModelCreator : IMappingViewModelCreator
    {
        /// <summary>
        /// Asked once per mapping for the row that the matching overload then fills.
        /// </summary>
        private readonly IMappingViewModelFactory mappingViewModelFactory;

        public MappingViewModelCreator(IMappingViewModelFactory mappingViewModelFactory)
        {
            this.mappingViewModelFactory = mappingViewModelFactory;
        }

        /// <summary>
        /// Rows come out grouped by identifier kind, not by SequenceNumber. For example, a name
        /// mapping numbered 0 follows a view mapping numbered 5. The saved order survives only in
        /// the copied SequenceNumber values. Only these three identifier kinds are collected here.
        /// </summary>
        public IEnumerable<IMappingViewModel> Create(IDataEndpointMappingConfiguration dataEndpointMappingConfiguration)
        {
            var mappingViewModels = new List<IMappingViewModel>();
            foreach (var conditionalDataEndpointMapping in dataEndpointMappingConfiguration.GetConditionalMappings<EmptyDataEndpointMappingIdentifier>())
            {
                var mappingViewModel = CreateMappingViewModelFrom(conditionalDataEndpointMapping);
                mappingViewModels.Add(mappingViewModel);
            }

            foreach (var conditionalDataEndpointMapping in dataEndpointMappingConfiguration.GetConditionalMappings<NameDataEndpointMappingIdentifier>())
            {
                var mappingViewModel = CreateMappingViewModelFrom(conditionalDataEndpointMapping);
                mappingViewModels.Add(mappingViewModel);
            }

            foreach (var conditionalDataEndpointMapping in dataEndpointMappingConfiguration.GetConditionalMappings<NameAndFieldDataEndpointMappingIdentifier>())
            {
                var mappingViewModel = CreateMappingViewModelFrom(conditionalDataEndpointMapping);
                mappingViewModels.Add(mappingViewModel);
            }

            return mappingViewModels;
        }

        /// <summary>
        /// View mappings carry no name or field, so both row parts are set to empty strings.
        /// </summary>
        private IMappingViewModel CreateMappingViewModelFrom(ConditionalDataEndpointMapping<EmptyDataEndpointMappingIdentifier> conditionalDataEndpointMapping)
        {
            var mappingViewModel = mappingViewModelFactory.Create();
            mappingViewModel.TargetName =  string.Empty;
            mappingViewModel.Source = conditionalDataEndpointMapping.Source;
            mappingViewModel.Condition = conditionalDataEndpointMapping.Condition;
            mappingViewModel.TargetField = string.Empty;
            mappingViewModel.TargetType = conditionalDataEndpointMapping.TargetType;
            mappingViewModel.SequenceNumber = conditionalDataEndpointMapping.SequenceNumber;
            return mappingViewModel;
        }

        /// <summary>
        /// Name mappings have no field, so TargetField is set to an empty string while TargetName
        /// comes from the identifier.
        /// </summary>
        private IMappingViewModel CreateMappingViewModelFrom(ConditionalDataEndpointMapping<NameDataEndpointMappingIdentifier> conditionalDataEndpointMapping)
        {
            var mappingViewModel = mappingViewModelFactory.Create();
            mappingViewModel.TargetName = conditionalDataEndpointMapping.Identifier.Name;
            mappingViewModel.Source = conditionalDataEndpointMapping.Source;
            mappingViewModel.Condition = conditionalDataEndpointMapping.Condition;
            mappingViewModel.TargetField = string.Empty;
            mappingViewModel.TargetType = conditionalDataEndpointMapping.TargetType;
            mappingViewModel.SequenceNumber = conditionalDataEndpointMapping.SequenceNumber;
            return mappingViewModel;
        }

        /// <summary>
        /// Both identifier parts are copied, which lets DisplayTargetName show the row as
        /// Name.Field.
        /// </summary>
        private IMappingViewModel CreateMappingViewModelFrom(ConditionalDataEndpointMapping<NameAndFieldDataEndpointMappingIdentifier> conditionalDataEndpointMapping)
        {
            var mappingViewModel = mappingViewModelFactory.Create();
            mappingViewModel.TargetName = conditionalDataEndpointMapping.Identifier.Name;
            mappingViewModel.TargetField = conditionalDataEndpointMapping.Identifier.Field;
            mappingViewModel.Source = conditionalDataEndpointMapping.Source;
            mappingViewModel.Condition = conditionalDataEndpointMapping.Condition;
            mappingViewModel.TargetType = conditionalDataEndpointMapping.TargetType;
            mappingViewModel.SequenceNumber = conditionalDataEndpointMapping.SequenceNumber;
            return mappingViewModel;
        }
    }
}

/*
 * Stores conditional mappings grouped by identifier type. The dictionary maps each identifier Type
 * to a List of mappings for exactly that type, held as object because the element type differs per
 * key. Mappings come back in the order they were added, and a type never added yields an empty
 * sequence. Count is the total across all types.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melrotra.Solution.Components.DataEndpointMapping
{
    public class DataEndpointMappingConfiguration : IDataEndpointMappingConfiguration
    {
        private readonly Dictionary<Type, object> data = new Dictionary<Type, object>();
        /// <summary>
        /// Kept alongside the lists so Count needs no walk over them; only AddConditionalMapping
        /// changes it.
        /// </summary>
        private int count;

        public IEnumerable<ConditionalDataEndpointMapping<TIdentifier>> GetConditionalMappings<TIdentifier>() where TIdentifier : DataEndpointMappingIdentifier
        {
            object conditionalMappings;
            // The key is the exact typeof(TIdentifier), so mappings added as
            // NameDataEndpointMappingIdentifier are not returned when asking by the base
            // DataEndpointMappingIdentifier.
            if (data.TryGetValue(typeof(TIdentifier), out conditionalMappings))
            {
                // This hands out the stored list itself, not a copy. A later add shows up in it,
                // and adding while it is being enumerated makes the enumeration throw.
                return (IEnumerable<ConditionalDataEndpointMapping<TIdentifier>>)conditionalMappings;
            }

            return Enumerable.Empty<ConditionalDataEndpointMapping<TIdentifier>>();
        }

        public void AddConditionalMapping<TIdentifier>(ConditionalDataEndpointMapping<TIdentifier> conditionalMapping) where TIdentifier : DataEndpointMappingIdentifier
        {
            object conditionalMappings;
            if (data.TryGetValue(typeof(TIdentifier), out conditionalMappings))
            {
                IList<ConditionalDataEndpointMapping<TIdentifier>> list = (IList<ConditionalDataEndpointMapping<TIdentifier>>)conditionalMappings;
                list.Add(conditionalMapping);
            }
            else
            {
                List<ConditionalDataEndpointMapping<TIdentifier>> list = new List<ConditionalDataEndpointMapping<TIdentifier>> { conditionalMapping };
                data[typeof(TIdentifier)] = list;
            }

            count++;
        }

        public int Count()
        {
            return count;
        }
    }
}

/*
 * Writes a debug-level entry when no field definition loader is bound for a data item type, naming
 * that type in the message.
 */
using Melrotra.Common;

namespace Melrotra.Solution.MasterPropertyContainer.FieldDefinitionLoader
{
    public static class FieldDefinitionLoaderLogExtensionMethods
    {
        public static void LogNoMasterPropertyFieldDefinitionLoaderAvailableForDataItemType(this ILegacyLogger logger, string dataItemTypeName)
        {
            logger.Debug("No master property field definition loader implemented for data item type {0}. Using default field definition loader.",
                         dataItemTypeName);
        }
    }
}

/*
 * Picks a field definition loader by the data item's TypeName, which is used as a Ninject binding
 * name. TryGet returns null when no binding has that name. In that case a debug message is logged
 * and a new do-nothing DefaultFieldDefinitionLoader is returned. The factory also creates empty
 * MasterPropertyField instances.
 */
using Ninject;
using Ninject.Syntax;
using Melrotra.Common;

namespace Melrotra.Solution.MasterPropertyContainer.FieldDefinitionLoader
{
    public class FieldDefinitionLoaderFactory : IFieldDefinitionLoaderFactory
    {
        private readonly IResolutionRoot resolutionRoot;
        private readonly ILegacyLogger logger;

        public FieldDefinitionLoaderFactory(IResolutionRoot resoltionRoot, ILegacyLogger logger)
        {
            resolutionRoot = resoltionRoot;
            this.logger = logger;
        }

        public IFieldDefinitionLoader GetFieldDefinitonLoader(IDataItem dataItem)
        {
            var testResolve = resolutionRoot.TryGet<IFieldDefinitionLoader>(dataItem.TypeName);
            if (testResolve != null)
            {
                return testResolve;
            }

            logger.LogNoMasterPropertyFieldDefinitionLoaderAvailableForDataItemType(dataItem.TypeName);

            return new DefaultFieldDefinitionLoader();
        }

        public IMasterPropertyField CreateMasterPropertyField()
        {
            return new MasterPropertyField();
        }
    }
}

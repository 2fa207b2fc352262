/*
 * No-op loader used when there is no type-specific loader; it leaves the master property's fields
 * untouched.
 */
namespace Melrotra.Solution.MasterPropertyContainer.FieldDefinitionLoader
{
    public class DefaultFieldDefinitionLoader : IFieldDefinitionLoader
    {
        public void Load(IMasterProperty masterProperty, IDataItem dataItem)
        {
        }
    }
}

/*
 * Creates the three levels of the file properties model: the whole set, a group and a single
 * property.
 */
namespace Melrotra.Solution.FileProperties
{
    public interface IFilePropertiesFactory
    {
        IFileProperties CreateFileProperties();
        IPropertyGroup CreatePropertyGroup();
        IProperty CreateProperty();
    }
}

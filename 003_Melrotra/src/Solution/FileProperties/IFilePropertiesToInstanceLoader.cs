/*
 * Builds a file properties instance from a given property groups Xml element.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.FileProperties
{
    public interface IFilePropertiesToInstanceLoader
    {
        IFileProperties LoadInstance(XElement propertyGroupsElement);
    }
}

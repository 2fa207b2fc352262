/*
 * Holds the property groups read from a PropertyGroups element; the list starts empty and the
 * loader fills it.
 */
using System.Collections.Generic;

namespace Melrotra.Solution.FileProperties
{
    public class FileProperties : IFileProperties
    {
        public const string PropertyGroupsElementName = "PropertyGroups";

        public FileProperties()
        {
            PropertyGroups = new List<IPropertyGroup>();
         }

        public IList<IPropertyGroup> PropertyGroups { get; private set; }
    }
}

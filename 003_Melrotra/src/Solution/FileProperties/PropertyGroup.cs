/*
 * A group of file properties with an Id; its list is created empty in the constructor and cannot
 * be replaced.
 */
using System.Collections.Generic;

namespace Melrotra.Solution.FileProperties
{
    public class PropertyGroup : IPropertyGroup
    {
        public PropertyGroup()
        {
            Properties = new List<IProperty>();
        }

        public string Id { get; set; }

        public IList<IProperty> Properties { get; private set; }
    }
}

/*
 * Holds the Id and IdName of one master property, both fixed at construction, plus a field list
 * that starts empty and is filled afterwards by a field definition loader.
 */
namespace Melrotra.Solution.MasterPropertyContainer
{
    using System.Collections.Generic;

    /// <summary>
    /// Defines a master property
    /// </summary>
    public class MasterProperty : IMasterProperty
    {
        public MasterProperty(string id, string idName)
        {
            Id = id;
            IdName = idName;
            Fields = new List<IMasterPropertyField>();
        }
        
        public string Id { get; private set; }
        public string IdName { get; private set; }
        public IList<IMasterPropertyField> Fields { get; private set; }
    }
}

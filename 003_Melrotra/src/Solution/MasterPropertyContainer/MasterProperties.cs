/*
 * Keeps an ordered in-memory list of master properties that a loader clears and refills, and lets
 * callers enumerate it or map a property Id to its IdName.
 */
namespace Melrotra.Solution.MasterPropertyContainer
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public class MasterProperties : IMasterProperties
    {
        public const string CustomField = "CustomField";
        private readonly List<IMasterProperty> masterPropertyCollection;

        /// <summary>
        /// Initializes a new instance of the MasterProperties class
        /// </summary>
        public MasterProperties()
        {
            this.masterPropertyCollection = new List<IMasterProperty>();
        }
        
        public void Add(IMasterProperty masterProperty)
        {
            this.masterPropertyCollection.Add(masterProperty);
        }

        public void Clear()
        {
            this.masterPropertyCollection.Clear();
        }

        public string GetMasterPropertyIdName(string masterPropertyId)
        {
            // The first property whose Id is exactly equal wins, so with duplicates the earliest
            // one added is used, and each lookup scans the list linearly.
            IMasterProperty masterProperty = this.masterPropertyCollection.Where(item => item.Id == masterPropertyId).FirstOrDefault();

            if (masterProperty == null)
            {
                // An unknown Id gives an empty string rather than null, so callers need no null
                // check.
                return string.Empty;
            }

            return masterProperty.IdName;
        }

        public IEnumerator<IMasterProperty> GetEnumerator()
        {
            return this.masterPropertyCollection.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}

/*
 * Plain data holder for one data item read from the solution file.
 */
namespace Melrotra.Solution.DataItemContainer
{
    public class DataItem : IDataItem
    {
        public const string TypeNameCustomFields = "OawCustomFields";

        /// <summary>
        /// Strings start empty and every location starts as a plain Location, so an item whose XML
        /// lacks these parts still has non-null values. TypeName stays null and RepositoryUpdate
        /// stays 0 until they are loaded.
        /// </summary>
        public DataItem()
        {
            this.Id = string.Empty;
            this.Label = string.Empty;
            this.RepositoryLocation = new Location();
            this.PrimaryLocation = new Location();
            this.AlternativeLocation = new Location();
            this.MasterLocation = new Location();
        }

        public string Id { get; set; }
        public string Label { get; set; }
        public ILocation RepositoryLocation { get; set; }
        public ILocation PrimaryLocation { get; set; }
        public ILocation AlternativeLocation { get; set; }
        public ILocation MasterLocation { get; set; }
        public int RepositoryUpdate { get; set; }
        public string TypeName { get; set; }
    }
}

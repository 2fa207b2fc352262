/*
 * Base location holding a path relative to the data item location. It reports not synchronizable
 * unless a subclass overrides Synchronizable.
 */
namespace Melrotra.Solution.DataItemContainer
{
    public class Location : ILocation
    {
        public Location()
            : base()
        {
            this.PathFromDataItemLocation = string.Empty;
        }

        public string PathFromDataItemLocation { get; set; }

        public virtual bool Synchronizable
        {
            get { return false; }
        }
    }
}

/*
 * SharePointLocation with no members of its own; only its type differs.
 */
namespace Melrotra.Solution.DataItemContainer
{
    public class FileSharePointLocation : SharePointLocation
    {
        public FileSharePointLocation()
            : base()
        { }
    }
}

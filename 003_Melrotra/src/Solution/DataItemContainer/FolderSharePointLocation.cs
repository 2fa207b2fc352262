/*
 * SharePointLocation with no members of its own; only its type differs.
 */
namespace Melrotra.Solution.DataItemContainer
{
    public class FolderSharePointLocation : SharePointLocation
    {
        public FolderSharePointLocation()
            : base()
        {
        }
    }
}

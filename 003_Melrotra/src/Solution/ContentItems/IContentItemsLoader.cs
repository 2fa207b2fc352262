/*
 * Declares three operations that a loader runs against a content items holder supplied by the
 * caller.
 */
namespace Melrotra.Solution.ContentItems
{
    public interface IContentItemsLoader
    {
        void Load(IContentItemsHolder contentItemsHolder);
        void UpdateContentItems(IContentItemsHolder contentItemsHolder);
        void InitializeNewContent(IContentItemsHolder contentItemsHolder);
    }
}

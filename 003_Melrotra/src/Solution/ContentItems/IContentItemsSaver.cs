namespace Melrotra.Solution.ContentItems
{
    /// <summary>
    /// Describes the responsibilities of a class that knows how to save a content items holder
    /// </summary>
    public interface IContentItemsSaver
    {
        /// <summary>
        /// Takes no holder, so the implementation must already know what to save.
        /// </summary>
        void Save();
    }
}

namespace Melrotra.Common
{
    /// <summary>
    ///   How the entries of a component are ordered.
    /// </summary>
    public enum SortBy
    {
        None,
        AddOrder,
        Position,
        Alphabetical,
        Ascending,
        Increasing
    }
}

namespace Melrotra.Components.WordMargins
{
    /// <summary>
    /// Node of the margins tree for one layout set, holding its page setups.
    /// </summary>
    public interface ILayoutSetViewModel : IMarginItemViewModel
    {
    }
}

namespace Melrotra.Components.PictureConfiguration
{
    /// <summary>
    /// Node of the picture configuration tree for one picture, holding its page setup specific
    /// entries.
    /// </summary>
    public interface IPictureSetViewModel : IPictureItemViewModel
    {
    }
}

namespace Melrotra.PatternBase
{
    using System.Windows.Controls;

    /// <summary>
    ///   A view that can be placed into a host as a user control.
    /// </summary>
    public interface IView
    {
        /// <summary>
        ///   Gets the view as user control.
        /// </summary>
        UserControl AsUserControl { get; }
    }
}

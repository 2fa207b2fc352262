// Replacement for the RibbonControlsLibrary ribbon, handing on to the ribbon that ships with .NET Framework 4.8.
namespace Microsoft.Windows.Controls.Ribbon
{
    /// <summary>
    ///   The ribbon of the former ribbon library; it keeps the look and behaviour of
    ///   <see cref="System.Windows.Controls.Ribbon.Ribbon"/>, whose default style it uses.
    /// </summary>
    public class Ribbon : System.Windows.Controls.Ribbon.Ribbon
    {
    }
}

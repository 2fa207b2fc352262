using System.Windows.Input;
using Melrotra.Solution.WordMasterTemplate.Pictures;

namespace Melrotra.Components.WordMasterTemplate
{
    /// <summary>
    /// Picture base data extended with a settable command for its ribbon item.
    /// </summary>
    public interface IPictureCommandSet : IPictureBase
    {
        ICommand RibbonItemCommand { get; set; }
    }
}

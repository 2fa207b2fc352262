/*
 * Picture entry that carries Id and IdName from PictureBase plus the command its ribbon item runs.
 */
using System.Windows.Input;
using Melrotra.Solution.WordMasterTemplate.Pictures;

namespace Melrotra.Components.WordMasterTemplate
{
    public class PictureCommandSet : PictureBase, IPictureCommandSet
    {
        public ICommand RibbonItemCommand { get; set; }
    }
}

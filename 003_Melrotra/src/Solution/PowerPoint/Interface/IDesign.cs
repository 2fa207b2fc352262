/*
 * A facade design that exposes its raw design object, its slide master and a settable theme id.
 */
using Melrotra.Office.Interface;

namespace Melrotra.Solution.PowerPoint.Interface
{
    public interface IDesign : IOfficeFacadeObject
    {
        object DesignObject { get; }

        IMaster SlideMaster { get; }

        string ThemeId { get; set; }
    }
}

using Melrotra.Office.Interface;

namespace Melrotra.Solution.PowerPoint.Interface
{
    /// <summary>
    /// A custom layout of a slide master; its shapes are placed like those of a slide.
    /// </summary>
    public interface ICustomLayout : IOfficeFacadeObject, IShapeContainer
    {
    }
}

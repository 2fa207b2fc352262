/*
 * A master that is also a shape container and lists its custom layouts.
 */
using System.Collections.Generic;
using Melrotra.Office.Interface;

namespace Melrotra.Solution.PowerPoint.Interface
{
    public interface IMaster : IOfficeFacadeObject, IShapeContainer
    {
        IList<ICustomLayout> CustomLayouts { get; }
    }
}

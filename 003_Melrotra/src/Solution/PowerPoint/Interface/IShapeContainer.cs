/*
 * Declares a holder of shapes that lists them and places an image file at a position, with an
 * optional z-order position.
 */
using System.Collections.Generic;
namespace Melrotra.Solution.PowerPoint.Interface
{
    public interface IShapeContainer
    {
        IList<IShape> Shapes { get; }
        IShape PlaceImage(string itemPath, ShapePosition shapePosition);
        IShape PlaceImage(string itemPath, ShapePosition shapePosition, int zorderPosition);
    }
}

/*
 * Holds a shape's top and left offsets as floats; as a struct it is copied by value.
 */
namespace Melrotra.Solution.PowerPoint.Interface
{
    public struct ShapePosition
    {
        public float Top;
        public float Left;
    }
}

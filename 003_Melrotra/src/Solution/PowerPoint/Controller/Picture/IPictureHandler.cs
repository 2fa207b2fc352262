using Melrotra.Solution.PowerPoint.Interface;

namespace Melrotra.Solution.PowerPoint.Controller.Picture
{
    /// <summary>
    /// Handles any kind of picture and image inside a PowerPoint presentation.
    /// </summary>
    public interface IPictureHandler
    {
        /// <summary>
        /// Inserts a given picture them into the middle of a given slide.
        /// </summary>
        /// <param name="pictureSource">Resource path to the picture to be inserted (local path or URL).</param>
        /// <param name="slide">Slide, in which the picture is going to be inserted.</param>
        void InsertPicture(string pictureSource, ISlide slide);

        /// <summary>
        /// Replaces the given expression shape with a given picture. 
        /// The shape should have an ExpressionTag, which might need to be removed afterwards.
        /// </summary>
        /// <param name="shape">The placeholder shape, which is going to be replaced.</param>
        /// <param name="shapeContainer">The shape collection container of the given shape.</param>
        /// <param name="picturePath">Path to the picture resource, which is going to be used for replacing the given shape.</param>
        /// <returns>The inserted picture shape.</returns>
        IShape ReplaceShapeWithPicture(IShape shape, IShapeContainer shapeContainer, string picturePath);
    }
}

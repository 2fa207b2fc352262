using System.Collections.Generic;
using System.Drawing;
using Melrotra.Office.Interface;

namespace Melrotra.Solution.PowerPoint.Interface
{
    /// <summary>
    /// Wraps a shape. ExpressionTag and ThemeTag hold values stored on the shape.
    /// </summary>
    public interface IShape : IOfficeFacadeObject
    {
        /// <summary>
        /// Check CanHaveText before use.
        /// </summary>
        string Text { get; set; }

        /// <summary>
        /// False for shapes that hold no text.
        /// </summary>
        bool CanHaveText { get; }

        /// <summary>
        /// Marks a shape whose content comes from an expression.
        /// </summary>
        string ExpressionTag { get; set; }

        /// <summary>
        /// Marks the theme data of the shape.
        /// </summary>
        string ThemeTag { get; set; }

        /// <summary>
        /// Checks whether this shape is a slide number placeholder.
        /// </summary>
        bool IsSlideNumberPlaceholder { get; }

        /// <summary>
        /// Checks whether this shape is a footer placeholder.
        /// </summary>
        bool IsFooterPlaceholder { get; }

        /// <summary>
        /// Checks wheter this shape is a date placeholder.
        /// </summary>
        bool IsDatePlaceholder { get; }

        /// <summary>
        /// Checks whether this shape is groupable, e.g. a line is not.
        /// </summary>
        bool IsGroupable();

        /// <summary>
        /// Sets the language of the shape's textframe.
        /// </summary>
        /// <param name="lcid">LCID of the target language.</param>
        void SetLanguage(int lcid);

        /// <summary>
        /// Sets the paragraph indents of all paragraphs of the shape.
        /// </summary>
        /// <param name="indents">Collection of paragraph indents. The number of indents should match the number of text frame paragraphs.</param>
        void SetParagraphIndents(IList<int> indents);

        /// <summary>
        /// Sets all color indexes of the shape.
        /// </summary>
        /// <param name="colorList">List of colors which should be set.</param>
        /// <param name="currentColorList">List of color which has to be replaced within the shape.</param>
        void SetColors(IList<Color> colorList, IList<Color> currentColorList);

        /// <summary>
        /// Resets all color indexes of the shape.
        /// </summary>
        /// <param name="colorList">List of colors which should be set.</param>
        void ResetColors(IList<Color> colorList);

        /// <summary>
        /// Deletes the shape
        /// </summary>
        void Delete();

        /// <summary>
        /// Gets the position of the shape (top, left, height, width).
        /// </summary>
        /// <returns>Returns a simple Container with the Position</returns>
        ShapePosition GetPosition();

        /// <summary>
        /// Checks if the shape object is probably well initialized.
        /// </summary>
        bool IsValid();

        /// <summary>
        /// Gets the Z Order Position of the Shape.
        /// </summary>
        /// <returns>The order index</returns>
        int GetZOrderPosition();

        /// <summary>
        /// Sets the Z-Order position of a Shape.
        /// </summary>
        void SetZOrderPosition(int zorderPosition);
    }
}

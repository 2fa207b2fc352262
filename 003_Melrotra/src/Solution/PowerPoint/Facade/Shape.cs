/*
 * Wraps one PowerPoint interop shape behind IShape. Initialize must run first to attach the COM
 * shape. After that, the text, language, indent, z-order, tag and chart-colour members act on it
 * directly, and Dispose releases it. Chart recolouring goes through SetChartSeriesColors, which
 * colours each point for pie and doughnut types and each whole series for every other type. Most
 * writes report to the injected logger through ComOperation.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Melrotra.Common;
using Melrotra.Solution.PowerPoint.Interface;
using PpPlaceholderType = Microsoft.Office.Interop.PowerPoint.PpPlaceholderType;
using PowerPointShape = Microsoft.Office.Interop.PowerPoint.Shape;
using XlChartType = Microsoft.Office.Core.XlChartType;
using XlColorIndex = Microsoft.Office.Interop.PowerPoint.XlColorIndex;

#endregion

namespace Melrotra.Solution.PowerPoint.Facade {
    public class Shape : IShape {
        #region Constructors and Destructor.
        public  Shape(ILegacyLogger logger) {
            this.logger = logger;
        }
        #endregion

        #region Methods and Operators

        private readonly ILegacyLogger logger;
        /// <summary>
        /// The wrapped COM shape: null until Initialize succeeds and set back to null by Dispose,
        /// so other members only work between those two calls.
        /// </summary>
        private PowerPointShape powerPointShape;

        public string Text {
            get {
                // A shape without a text frame reads as an empty string instead of failing on
                // TextFrame.
                return !this.CanHaveText ? string.Empty : this.powerPointShape.TextFrame.TextRange.Text;
            }
            set {
                if (!this.CanHaveText) {
                    // Writes to a shape without a text frame are dropped silently and nothing is
                    // logged.
                    return;
                }
                this.powerPointShape.TextFrame.TextRange.Text = value;
                this.logger.ComOperation("Set shape content.");
            }
        }

        public bool CanHaveText {
            get {
                return this.powerPointShape.HasTextFrame == MsoTriState.msoTrue;
            }
        }

        /// <summary>
        /// Tag keys stored on the shape; ExpressionTag and ThemeTag go through GetTagValue and
        /// SetTagValue with these names.
        /// </summary>
        private const string ShapeThemeTagName = "melrotraShapeThemeName";
        private const string ExpressionTagName = "officatworkExpressionTag";

        public string ExpressionTag {
            get {
                return this.GetTagValue(ExpressionTagName);
            }
            set {
                this.SetTagValue(ExpressionTagName, value);
            }
        }

        public string ThemeTag {
            get {
                return this.GetTagValue(ShapeThemeTagName);
            }
            set {
                this.SetTagValue(ShapeThemeTagName, value);
            }
        }

        public bool IsSlideNumberPlaceholder {
            get {
                return this.powerPointShape.PlaceholderFormat.Type == PpPlaceholderType.ppPlaceholderSlideNumber;
            }
        }

        public bool IsFooterPlaceholder
        {
            get
            {
                return this.powerPointShape.PlaceholderFormat.Type == PpPlaceholderType.ppPlaceholderFooter;
            }
        }

        public bool IsDatePlaceholder
        {
            get
            {
                return this.powerPointShape.PlaceholderFormat.Type == PpPlaceholderType.ppPlaceholderDate;
            }
        }

        public bool IsGroupable() {
            // Only placeholders are excluded; every other shape type reports as groupable.
            return (this.powerPointShape.Type != MsoShapeType.msoPlaceholder);
        }

        /// <summary>
        ///     Initializes the PowerPoint-Shape object which is the base for this object.
        /// </summary>
        /// <param name="powerPointShapeObject"></param>
        public void Initialize(object powerPointShapeObject) {
            // A null result from CastTo becomes an InvalidCastException, so a call that returns
            // normally always leaves powerPointShape non-null.
            this.powerPointShape = powerPointShapeObject.CastTo<PowerPointShape>();
            if (this.powerPointShape == null) {
                throw new InvalidCastException("Object is not a Shape.");
            }
        }

        /// <summary>
        ///     Sets the language for all words in the shape.
        /// </summary>
        /// <param name="lcid"></param>
        public void SetLanguage(int lcid) {
            if (this.powerPointShape.HasTextFrame != MsoTriState.msoTrue) {
                return;
            }

            try {
                this.powerPointShape.TextFrame.TextRange.LanguageID = (MsoLanguageID) lcid;
                this.logger.ComOperation(string.Format("Language {0} set to the shape.", lcid));
            } catch (ArgumentException ae) {
                this.logger.ComOperation(string.Format("Language {0} could not be set to the shape.", lcid), ae);
            }
        }

        public void SetParagraphIndents(IList<int> indents) {
            var index = 0;
            var indentCount = indents.Count;
            // Paragraphs are matched to indents by position. For example, with three paragraphs
            // and indents {2, 1}, the first paragraph gets level 2, the second gets 1 and the
            // third keeps its level; any extra indents are ignored. Unlike Text, this does not
            // check HasTextFrame first.
            foreach (TextRange paragraph in this.powerPointShape.TextFrame.TextRange.Paragraphs(-1, -1)) {
                if (indentCount > index) {
                    paragraph.IndentLevel = indents[index];
                }

                index++;
            }

            this.logger.ComOperation("Set shape paragraph indents.");
        }

        public void SetColors(IList<Color> colorList, IList<Color> currentColorList) {
            if (this.powerPointShape.HasChart != MsoTriState.msoTrue) {
                return;
            }
            
            // currentColorList is the palette taken to be applied now; it lets
            // SetChartSeriesColors recolour only what still matches it and leave colours changed
            // by hand alone.
            this.SetChartSeriesColors(this.powerPointShape, colorList, currentColorList, false);
        }

        public void ResetColors(IList<Color> colorList) {
            if (this.powerPointShape.HasChart != MsoTriState.msoTrue) {
                return;
            }

            // With forceReset and no current palette, every series or point is overwritten from
            // colorList, and anything past the end of colorList goes back to automatic colouring.
            this.SetChartSeriesColors(this.powerPointShape, colorList, null, true);
        }
       
        /// <summary>
        ///     Deletes the PowerPoint-Shape
        /// </summary>
        public void Delete() {
            this.powerPointShape.Delete();
        }

        /// <summary>
        ///     Gets the position for this shape.
        /// </summary>
        /// <returns>The position of the shape.</returns>
        public ShapePosition GetPosition() {
            return new ShapePosition {Left = this.powerPointShape.Left, Top = this.powerPointShape.Top};
        }

        /// <summary>
        ///     Determine if the shape is still valid (it was not deleted or the like).
        /// </summary>
        /// <returns></returns>
        [DebuggerStepThrough]
        public bool IsValid() {
            try {
                // Reading Top only probes the COM proxy; a shape that no longer exists throws
                // COMException, which is reported as invalid.
                var top = this.powerPointShape.Top;
                return true;
            } catch (COMException) {
                return false;
            }
        }

        public int GetZOrderPosition() {
            return this.powerPointShape.ZOrderPosition;
        }

        public void SetZOrderPosition(int zorderPosition) {
            // Bringing the shape to the front first lets the loop only ever step backward. For
            // example, with five shapes and a target of 2, the shape goes to position 5 and then
            // takes three steps back to 2. A target at or above the front position leaves the
            // shape in front, and position 1 stops the loop. Each step is one COM call.
            this.powerPointShape.ZOrder(MsoZOrderCmd.msoBringToFront);
            while ((this.powerPointShape.ZOrderPosition > zorderPosition) &&
                   (this.powerPointShape.ZOrderPosition != 1)) {
                this.powerPointShape.ZOrder(MsoZOrderCmd.msoSendBackward);
            }
        }

        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
            // The disposing flag is not consulted; the COM reference is released and cleared
            // either way.
            this.powerPointShape.ReleaseComObjectIfNotNull();
            this.powerPointShape = null;
            this.logger.ComOperation("PowerPoint-Shape object released.");
        }

        private void SetChartSeriesColors(PowerPointShape shape, IList<Color> colorList, IList<Color> currentColorList
            , bool forceReset) {

            var chartType = shape.Chart.ChartType;
            // Pie and doughnut families get one colour per slice (point); every other chart type
            // gets one colour per series through SetSeriesColors.
            if ((chartType == XlChartType.xlDoughnut) || (chartType == XlChartType.xl3DPie) 
                || (chartType == XlChartType.xlPie) 
                || (chartType == XlChartType.xlPieOfPie) 
                || (chartType == XlChartType.xlPieExploded) 
                || (chartType == XlChartType.xl3DPieExploded) 
                || (chartType == XlChartType.xlBarOfPie) 
                || (chartType == XlChartType.xlDoughnutExploded)) {

                this.SetPointColors(shape, colorList, currentColorList, forceReset);
                return;
            }

            this.SetSeriesColors(shape, colorList, currentColorList, forceReset);
        }

        private void SetPointColors(PowerPointShape shape, IList<Color> colorList, IList<Color> currentColorList
            , bool forceReset) {

            foreach (dynamic series in shape.Chart.SeriesCollection()) {
                // i restarts for each series, so every series in a pie-type chart takes the
                // palette from colorList[0] onward.
                var i = 0;
                foreach (dynamic point in series.Points()) {
                    if (i < colorList.Count) {
                        // A point whose ColorIndex reads -1, or any point when forceReset is set,
                        // takes the new palette colour. Otherwise it is recoloured only if its
                        // present colour equals the old palette entry at the same index, so slices
                        // coloured by hand keep their colour.
                        if (point.Interior.ColorIndex == -1 || forceReset) {
                            point.Interior.Color = ColorTranslator.ToOle(colorList[i]);
                        } else if (currentColorList != null && (i < currentColorList.Count)) {
                            // Both sides are compared as ARGB values, with the OLE colour first
                            // converted back to a Color through FromOle.
                            if (currentColorList[i].ToArgb() == ColorTranslator.FromOle(point.Interior.Color).ToArgb()) {
                                point.Interior.Color = ColorTranslator.ToOle(colorList[i]);
                            }
                        }
                    } else {
                        // Points beyond the new palette go back to automatic colouring only if
                        // they still show the old palette colour at that index, or when forceReset
                        // is set. For example, with colorList of 3 and currentColorList of 5,
                        // point 4 is reset only if it still matches currentColorList[4].
                        bool resetColor = currentColorList != null && (i < currentColorList.Count)
                            && point.Interior.ColorIndex != -1
                            && currentColorList[i].ToArgb() == ColorTranslator.FromOle(point.Interior.Color).ToArgb();
                        if (resetColor || forceReset) {
                            point.Interior.ColorIndex = XlColorIndex.xlColorIndexAutomatic;
                        }
                    }

                    i++;
                }
            }
        }
        
        private void SetSeriesColors(PowerPointShape shape, IList<Color> colorList, IList<Color> currentColorList
            , bool forceReset) {

            // Follows the same rules as SetPointColors, but i counts series across the whole
            // chart, so series n takes colorList[n].
            var i = 0;
            foreach (dynamic series in shape.Chart.SeriesCollection()) {
                if (i < colorList.Count) {
                    if (series.Interior.ColorIndex == -1 || forceReset) {
                        series.Interior.Color = ColorTranslator.ToOle(colorList[i]);
                    } else if (currentColorList != null && (i < currentColorList.Count)) {
                        if (currentColorList[i].ToArgb() == ColorTranslator.FromOle(series.Interior.Color).ToArgb()) {
                            series.Interior.Color = ColorTranslator.ToOle(colorList[i]);
                        }
                    }
                } else {
                    bool resetColor = currentColorList != null && (i < currentColorList.Count)
                        && series.Interior.ColorIndex != -1
                        && currentColorList[i].ToArgb() == ColorTranslator.FromOle(series.Interior.Color).ToArgb();
                    if (resetColor || forceReset) {
                        series.Interior.ColorIndex = XlColorIndex.xlColorIndexAutomatic;
                    }
                }

                i++;
            }
        }
        
        private string GetTagValue(string tagName) {
            return this.powerPointShape.Tags[tagName];
        }

        private void SetTagValue(string tagName, string tagValue) {
            // Both tag setters go through here, and every write is logged with its tag name and
            // value.
            this.powerPointShape.Tags.Add(tagName, tagValue);
            this.logger.ComOperation(string.Format("Added shape tag value {0} to tag {1}."
                , tagValue, tagName));
        }

        #endregion
    }
}

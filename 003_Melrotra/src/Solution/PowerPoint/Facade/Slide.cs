/*
 * Wraps one PowerPoint interop slide behind ISlide. Initialize must be called first, because every
 * member reads the stored COM slide. Shapes are wrapped through the factory again on each access,
 * not cached. Text edits go to the title placeholder or to the first text-capable shape that is
 * not a title, slide-number, footer or date placeholder. Themes, layouts and string tags are
 * written straight to the slide and logged, and Dispose releases the COM slide and leaves the
 * facade unbound.
 */
#region Using directives

using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.PowerPoint;
using Melrotra.Solution.PowerPoint.Interface;
using Microsoft.Office.Core;
using Melrotra.Common;

#endregion

namespace Melrotra.Solution.PowerPoint.Facade
{
    #region

    using PowerPoint = Microsoft.Office.Interop.PowerPoint;

    #endregion

    public class Slide : ISlide
    {
        #region Constants

        /// <summary>
        /// When the application version string starts with this prefix, ApplyDefaultLayout and
        /// ReapplyCustomLayout return without touching the layout.
        /// </summary>
        private const string PowerPoint2007VersionPrefix = "12";
        /// <summary>
        /// These three names are keys in the slide's Tags collection, read through GetSlideTag and
        /// written through SetSlideTag.
        /// </summary>
        private const string SlideThemeTagName = "melrotraSlideThemeName";
        private const string TableOfContentsSlideTagName = "melrotraTableOfContentsSlide";
        private const string PositionIndicatorSlideTagName = "melrotraPositionIndicatorSlide";

        #endregion

        #region Members

        private readonly ILegacyLogger logger;
        private readonly IFileSystemHandler fileSystemHandler;
        private readonly IPowerPointFactory powerPointFactory;
        /// <summary>
        /// Set by Initialize and nulled by Dispose, so members called before Initialize or after
        /// Dispose have no slide to work on.
        /// </summary>
        private PowerPoint.Slide powerPointSlide;

        #endregion

        #region Constructor

        public Slide(ILegacyLogger logger, IFileSystemHandler fileSystemHandler, IPowerPointFactory powerPointFactory)
        {
            this.logger = logger;
            this.fileSystemHandler = fileSystemHandler;
            this.powerPointFactory = powerPointFactory;
        }

        #endregion

        #region Public Members

        public IList<IShape> Shapes
        {
            get 
            {
                // A new list of new wrappers is built on every get, so changing the returned list
                // does not add or remove shapes on the slide.
                var newShapes = new List<IShape>();
                foreach (PowerPoint.Shape shape in powerPointSlide.Shapes)
                    newShapes.Add(powerPointFactory.CreateShape(shape));

                return newShapes;
            }
        }

        public string CustomLayoutNameWithoutLineFeeds
        {
            // Only "\n" is removed, so "Title\nand Content" becomes "Titleand Content", and any
            // carriage returns stay in place.
            get { return powerPointSlide.CustomLayout.Name.Replace("\n", string.Empty); }
        }

        public string Title
        {
            get
            {
                // Shapes.Title is only read when the slide reports a title, and an empty string
                // stands in for a missing title.
                if (powerPointSlide.Shapes.HasTitle == MsoTriState.msoTrue)
                    return powerPointSlide.Shapes.Title.TextFrame.TextRange.Text;

                return string.Empty;
            }
        }

        public int SlideIndex { get { return powerPointSlide.SlideIndex; } }

        public string ThemeTag
        {
            get { return GetSlideTag(SlideThemeTagName); }
            set { SetSlideTag(SlideThemeTagName, value); }
        }

        public IDesign Design
        {
            get { return powerPointFactory.CreateDesign(powerPointSlide.Design); }
            // The value goes through an "as" cast, so a DesignObject that is not a
            // PowerPoint.Design is assigned as null.
            set { powerPointSlide.Design = value.DesignObject as PowerPoint.Design; }
        }

        public void Initialize(object powerPointSlideObject)
        {
            powerPointSlide = powerPointSlideObject.CastTo<PowerPoint.Slide>();

            // A failed cast is turned into an InvalidCastException here, so it surfaces at
            // Initialize instead of on a later member.
            if (powerPointSlide == null)
                throw new InvalidCastException("Object is not a Slide.");
        }

        public void SetContentShapeText(string content, IList<int> indents)
        {
            var contentShape = GetContentShape();
            // Does nothing when GetContentShape finds no suitable shape.
            if (contentShape != null)
            {
                contentShape.Text = content;
                contentShape.SetParagraphIndents(indents);
            }
        }

        public void ClearContentShapeText()
        {
            var contentShape = GetContentShape();
            if (contentShape != null)
            {
                contentShape.Text = string.Empty;
            }
        }

        public void SetTitleShapeText(string content)
        {
            if (powerPointSlide.Shapes.HasTitle == MsoTriState.msoTrue)
                powerPointSlide.Shapes.Title.TextFrame.TextRange.Text = content;
        }

        public void ApplyTheme(string themeId, string themePath, IPresentation presentation)
        {
            // A missing theme file only writes a warning. The slide keeps its design and no
            // exception is thrown.
            if (fileSystemHandler.FileExists(themePath))
            {
                // Create design in case it is not already in the presentation.
                var design = presentation.GetDesignByThemeId(themeId);
                // Reuses a design the presentation already holds for this themeId, so the same
                // theme file is not applied again.
                if (design != null)
                {
                    powerPointSlide.Design = design.DesignObject.CastTo<PowerPoint.Design>();
                }
                else
                {
                    // Otherwise the file is applied directly, and the resulting design is wrapped
                    // and stamped with themeId.
                    powerPointSlide.ApplyTheme(themePath);
                    design = powerPointFactory.CreateDesign(powerPointSlide.Design);
                    design.ThemeId = themeId;
                }

                logger.ComOperation(string.Format("Applied theme {0} to slide with index {1}.", 
                    themePath, powerPointSlide.SlideIndex));
            }
            else
            {
                logger.Warn(string.Format("Theme file could not be found: {0}", themePath));
            }
        }

        public void ApplyDefaultLayout()
        {
            if(powerPointSlide.Application.Version.StartsWith(PowerPoint2007VersionPrefix))
                return;

            // CustomLayouts is 1-based. A master with eleven layouts gets index 2, the second
            // layout, while a master with exactly one layout gets index 1.
            if(powerPointSlide.Master.CustomLayouts.Count > 1)
                ApplyCustomLayout(powerPointSlide.Master.CustomLayouts[2]);
            else
                ApplyCustomLayout(powerPointSlide.Master.CustomLayouts[1]);
        }

        public void SaveThumbnail(string thumbnailPath)
        {
            // Exports the slide as a JPEG file at thumbnailPath.
            powerPointSlide.Export(thumbnailPath, "jpg");
        }

        public void ApplyCustomLayout(string customLayout)
        {
            foreach (PowerPoint.CustomLayout layout in powerPointSlide.Master.CustomLayouts)
            {
                // The name comparison is exact and case-sensitive, and only the first match is
                // applied. If no layout has that name, the slide is left unchanged without a
                // warning.
                if (layout.Name == customLayout)
                {
                    ApplyCustomLayout(layout);
                    break;
                }
            }
        }

        public void ReapplyCustomLayout()
        {
            if (!powerPointSlide.Application.Version.StartsWith(PowerPoint2007VersionPrefix))
            {
                // Looks up the current layout by name, so if several layouts on the master share
                // that name, the first of them is assigned.
                ApplyCustomLayout(powerPointSlide.CustomLayout.Name);
            }
        }

        public IShape PlaceImage(string imagePath, ShapePosition shapePosition)
        {
            // The picture is embedded rather than linked, and -1 for width and height keeps its
            // native size.
            return powerPointFactory.CreateShape(powerPointSlide.Shapes.AddPicture(imagePath, MsoTriState.msoFalse, 
                MsoTriState.msoTrue, shapePosition.Left, shapePosition.Top, -1, -1));
        }

        public IShape PlaceImage(string itemPath, ShapePosition shapePosition, int zorderPosition)
        {
            var shape = PlaceImage(itemPath, shapePosition);
            // The z-order is adjusted only after AddPicture has placed the new picture on the
            // slide.
            shape.SetZOrderPosition(zorderPosition);
            return shape;
        }

        public string GetTableOfContentsSlideTag()
        {
            return GetSlideTag(TableOfContentsSlideTagName);
        }

        public void SetTableOfContentsSlideTag(string value)
        {
            SetSlideTag(TableOfContentsSlideTagName, value);
        }

        public string GetPositionIndicatorSlideTag()
        {
            return GetSlideTag(PositionIndicatorSlideTagName);
        }

        public void SetPositionIndicatorSlideTag(string value)
        {
            SetSlideTag(PositionIndicatorSlideTagName, value);
        }

        public void Delete()
        {
            // The COM reference stays in the field after deletion, and Dispose still releases it.
            powerPointSlide.Delete();
            logger.ComOperation("Deleted slide.");
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag is not read. Each call releases the field if it is set, nulls it and
        /// writes the log line again.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            powerPointSlide.ReleaseComObjectIfNotNull();
            powerPointSlide = null;
            logger.ComOperation("PowerPoint-Slide object released.");
        }

        #endregion

        #region Private Members

        private IShape GetContentShape()
        {
            // Each shape is wrapped in slide order while scanning, and the first wrapper that
            // passes every filter is returned. If none passes, the result is null.
            foreach (PowerPoint.Shape originalShape in powerPointSlide.Shapes)
            {
                var shape = powerPointFactory.CreateShape(originalShape);

                if (shape.CanHaveText && !ShapeIsTitleOfSlide(originalShape) && !shape.IsSlideNumberPlaceholder
                    && !shape.IsFooterPlaceholder && !shape.IsDatePlaceholder)
                    return shape;
            }
            return null;
        }

        private string GetSlideTag(string tagName)
        {
            return powerPointSlide.Tags[tagName];
        }

        private void SetSlideTag(string tagName, string tagValue)
        {
            // Every write is logged.
            powerPointSlide.Tags.Add(tagName, tagValue);
            logger.ComOperation("Added slide tag.");
        }

        private bool ShapeIsTitleOfSlide(PowerPoint.Shape shape)
        {
            // HasTitle is checked first so that Shapes.Title is only read when a title exists. The
            // match is object identity of the interop references, not a name or id.
            return powerPointSlide.Shapes.HasTitle == MsoTriState.msoTrue &&
                   ReferenceEquals(shape, powerPointSlide.Shapes.Title);
        }

        private void ApplyCustomLayout(PowerPoint.CustomLayout layout)
        {
            powerPointSlide.CustomLayout = layout;
            logger.ComOperation("Applied custom layout.");
        }

        #endregion
    }
}

namespace Melrotra.Solution.PowerPoint.Facade
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Office.Core;

    using Melrotra.Common;
    using Melrotra.Solution.PowerPoint.Interface;

    using PowerPointInterop = Microsoft.Office.Interop.PowerPoint;

    /// <summary>
    /// Represents a custom layout facade object.
    /// </summary>
    public class CustomLayout : ICustomLayout
    {
        private readonly ILegacyLogger logger;
        private readonly IPowerPointFactory powerPointFactory;
        /// <summary>
        /// Set only by Initialize. Every member below reads it, so Initialize must run first, and
        /// after Dispose the wrapper can no longer be used.
        /// </summary>
        private PowerPointInterop.CustomLayout powerPointCustomLayout;

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomLayout"/> class.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="powerPointFactory">The power point factory.</param>
        public CustomLayout(ILegacyLogger logger, IPowerPointFactory powerPointFactory)
        {
            this.logger = logger;
            this.powerPointFactory = powerPointFactory;
        }

        /// <summary>
        /// Gets the shapes.
        /// </summary>
        /// <value>The shapes.</value>
        public IList<IShape> Shapes
        {
            get
            {
                // Each read builds a new list of new wrappers, so repeated reads never return the
                // same instances.
                var shapes = new List<IShape>();
                foreach (PowerPointInterop.Shape shape in this.powerPointCustomLayout.Shapes)
                {
                    shapes.Add(this.powerPointFactory.CreateShape(shape));
                }

                return shapes;
            }
        }

        /// <summary>
        /// Initializes the specified PowerPoint custom layout object.
        /// </summary>
        /// <param name="powerPointCustomLayoutObject">The PowerPoint custom layout object.</param>
        public void Initialize(object powerPointCustomLayoutObject)
        {
            // A null cast result is treated as the wrong object type and rejected here, so it does
            // not fail later inside another member.
            this.powerPointCustomLayout = powerPointCustomLayoutObject.CastTo<PowerPointInterop.CustomLayout>();
            if (this.powerPointCustomLayout == null)
            {
                throw new InvalidCastException("Object is not a CustomLayout.");
            }
        }

        /// <summary>
        /// Places the image by the specified file path and ShapePosition.
        /// </summary>
        /// <param name="imagePath">The image path.</param>
        /// <param name="shapePosition">The shape position.</param>
        /// <returns>The placed Shape.</returns>
        public IShape PlaceImage(string imagePath, ShapePosition shapePosition)
        {
            // The picture is embedded rather than linked (LinkToFile false, SaveWithDocument
            // true). No width or height is passed, so it keeps its own size with its top-left
            // corner at the given position.
            return this.powerPointFactory.CreateShape(
                this.powerPointCustomLayout.Shapes.AddPicture(
                imagePath,
                MsoTriState.msoFalse,
                MsoTriState.msoTrue,
                shapePosition.Left,
                shapePosition.Top));
        }

        /// <summary>
        /// Places the image by the specified file path and ShapePosition.
        /// </summary>
        /// <param name="itemPath">The item path.</param>
        /// <param name="shapePosition">The shape position.</param>
        /// <param name="zorderPosition">The zorder position.</param>
        /// <returns>The placed Shape.</returns>
        public IShape PlaceImage(string itemPath, ShapePosition shapePosition, int zorderPosition)
        {
            // The picture is added on top of the layout first and only then moved to the requested
            // z-order position.
            var shape = this.PlaceImage(itemPath, shapePosition);
            shape.SetZOrderPosition(zorderPosition);
            return shape;
        }

        #region Destructors

        /// <summary>
        /// Releases the specified Microsoft Office object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When overridden in a derived class, releases the unmanaged resources used by the <see cref="T:System.Windows.Automation.Peers.AutomationPeer"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // The disposing flag is not consulted; both paths run the same release.
            this.powerPointCustomLayout.ReleaseComObjectIfNotNull();
            this.powerPointCustomLayout = null;
            this.logger.ComOperation("PowerPoint-Custom Layout object released.");
        }

        #endregion
    }
}

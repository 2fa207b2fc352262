/*
 * Inserts pictures into slides, either picked by the user in a connector-backed item browser
 * dialog or placed in place of an existing shape. InsertPicture looks up the connector
 * configuration for the source, then shows the browser inside a simple dialog. Afterwards it
 * places the first selected item. ReplaceShapeWithPicture places an image at the old shape's
 * position and z-order, then deletes the old shape.
 */
using System;
using System.Linq;
using Melrotra.CustomDialog;
using Melrotra.CustomDialog.ItemBrowser;
using Melrotra.Solution.PowerPoint.Interface;
using Melrotra.Connectors;
using Melrotra.Solution.ConnectorConfigurationContainer;
using Melrotra.Common;

namespace Melrotra.Solution.PowerPoint.Controller.Picture
{
    public class PictureHandler : IPictureHandler
    {
        private readonly IConnectorConfigurationHandler connectorConfigurationHandler;
        private readonly IConnectorFactory connectorFactory;
        private readonly ISimpleDialogPresenter simpleDialogPresenter;
        private readonly IItemBrowserDialogPresenter itemBrowserDialogPresenter;
        private readonly ILegacyLogger logger;
        
        public PictureHandler(IConnectorConfigurationHandler connectorConfigurationHandler, IConnectorFactory connectorFactory, ISimpleDialogPresenter simpleDialogPresenter, IItemBrowserDialogPresenter itemBrowserDialogPresenter, ILegacyLogger logger)
		{
            this.connectorConfigurationHandler = connectorConfigurationHandler;
            this.connectorFactory = connectorFactory;
			this.simpleDialogPresenter = simpleDialogPresenter;
			this.itemBrowserDialogPresenter = itemBrowserDialogPresenter;
			this.logger = logger;
		}
		
		public void InsertPicture(string pictureSource, ISlide slide)
		{
			// A source with no connector configuration makes the method do nothing.
			var connectorConfigItem = connectorConfigurationHandler.GetConnectorConfig(pictureSource);
			if (connectorConfigItem != null)
			{
				var connector = connectorFactory.GetConnector(connectorConfigItem);
				itemBrowserDialogPresenter.Initialize(connector);
				
				simpleDialogPresenter.Initialize(itemBrowserDialogPresenter);
				simpleDialogPresenter.Show();
				simpleDialogPresenter.Save();
				
				// Only the first selected item is placed, and an empty selection places nothing.
				if (connector.SelectedItemList.Count > 0)
				{
                    slide.PlaceImage(connector.SelectedItemList.First().ItemPath, new ShapePosition { Top = -1, Left = -1 });
				}
			}
		}
		
		/// <summary>
		/// If placing throws, the error is logged and the original shape is returned undeleted. The
		/// old shape is deleted only when a picture came back, and the result is whatever
		/// PlaceImage returned, which may be null.
		/// </summary>
		public IShape ReplaceShapeWithPicture(IShape shape, IShapeContainer shapeContainer, string picturePath)
		{
			var position = shape.GetPosition();
			IShape picture;

            try
            {
                picture = shapeContainer.PlaceImage(picturePath, position, shape.GetZOrderPosition());
            }
            catch (Exception exception)
            {
                logger.Warn(exception, "The picture could not be inserted: {0}", picturePath);
                return shape;
            }

            if (picture != null)
			{
				shape.Delete();
			}

			return picture;
		}
    }
}

/*
 * Produces JPEG slide thumbnails for each content item that has content. Save recreates an empty
 * Thumbnails folder under the temp folder and writes one file per slide. FitThumbnailsIntoFrames
 * later redraws each of those files centred on a white canvas of a fixed size. An item without an
 * open, valid Office document gets its content file opened through the PowerPoint facade just for
 * this pass.
 */
using System.Drawing;
using Melrotra.Common;
using Melrotra.Office.Facade;
using Melrotra.Solution.ContentItems;
using Ninject;
using Melrotra.Solution.PowerPoint.Interface;

namespace Melrotra.Solution.ContentItems
{
    public class ContentItemsThumbnailSaver : IContentItemsThumbnailSaver
    {
        private readonly IContentItemsHolder contentItemsHolder;
        private readonly IOfficeFacade powerPointFacade;
        private readonly IFileSystemHandler fileSystemHandler;
        private const string ThumbnailFileExtension = ".jpg";

        public ContentItemsThumbnailSaver(IContentItemsHolder contentItemsHolder, [Named("OfficePowerPointFacade")] IOfficeFacade powerPointFacade, IFileSystemHandler fileSystemHandler)
        {
            this.contentItemsHolder = contentItemsHolder;
            this.powerPointFacade = powerPointFacade;
            this.fileSystemHandler = fileSystemHandler;
        }

        public void Save()
        {
            string thumbnailFolderName = fileSystemHandler.PathCombine(contentItemsHolder.TempFolderPath, "Thumbnails");
            // Deleting before creating clears thumbnails from a previous run, including those of
            // items that no longer have content.
            fileSystemHandler.DirectoryDeleteIfExists(thumbnailFolderName);
            fileSystemHandler.DirectoryCreateIfNotExists(thumbnailFolderName);

            foreach (var contentItem in contentItemsHolder.ContentItems)
            {
                if (contentItem.HasContent)
                {
                    bool replaceOfficeDocument = false;
                    if (contentItem.OfficeDocument == null || !contentItem.OfficeDocument.IsValid)
                    {
                        contentItem.OfficeDocument = powerPointFacade.GetApplication().OpenFile(
                            fileSystemHandler.PathCombine(
                                contentItemsHolder.TempFolderPath,
                                "Content",
                                string.Format("{0}{1}", contentItem.Language.LCID, contentItemsHolder.ContentItemsFileExtension)));
                        // Marks the document as opened here, so it is closed, disposed and cleared
                        // below and the item is left as it was found.
                        replaceOfficeDocument = true;
                    }


                    var presentation = contentItem.OfficeDocument.CastTo<IPresentation>();
                    foreach (var slide in presentation.Slides)
                    {
                        // The index is padded to three digits, so slide 7 of LCID 1033 becomes
                        // 1033_007.jpg; SmartContentFileReader.GetImages searches with the
                        // matching ??? pattern.
                        var thumbnailFileName = fileSystemHandler.PathCombine(thumbnailFolderName, string.Format("{0}_{1:000}{2}", contentItem.Language.LCID, slide.SlideIndex, ThumbnailFileExtension));
                        slide.SaveThumbnail(thumbnailFileName);
                    }

                    if (replaceOfficeDocument)
                    {
                        contentItem.OfficeDocument.CloseWithoutSave();
                        contentItem.OfficeDocument.Dispose();
                        contentItem.OfficeDocument = null;
                    }
                }
            }
        }

        public void FitThumbnailsIntoFrames(int targetWidth, int targetHeight)
        {
            // Processes whatever .jpg files the Thumbnails folder holds at the time, which after
            // Save are the slide thumbnails.
            string thumbnailFolderName = fileSystemHandler.PathCombine(contentItemsHolder.TempFolderPath, "Thumbnails");
            foreach (var file in fileSystemHandler.GetFileList(thumbnailFolderName, "*.jpg"))
            {
                using (var thumbnail = new Bitmap(targetWidth, targetHeight))
                {
                    using (var graphic = Graphics.FromImage(thumbnail))
                    {
                        graphic.FillRectangle(new SolidBrush(Color.White), 0, 0, targetWidth, targetHeight);
                        using (var img = Image.FromFile(file))
                        {
                            float width;
                            float height;
                            float dx = img.Width;
                            float dy = img.Height;
                            // The longer side is fitted to the frame: a 400x300 image in a 200x150
                            // frame gets width 200 and height 300/400*200 = 150. A square image
                            // takes the else branch and is sized by the frame height.
                            if (dx > dy)
                            {
                                width = targetWidth;
                                height = dy / dx * width;
                            }
                            else
                            {
                                height = targetHeight;
                                width = dx / dy * height;
                            }

                            // Centres the scaled image and insets it by 2 pixels on each side. In
                            // the example x = 100 - 100 + 2 = 2 and the drawn size is 196x146,
                            // leaving a white border.
                            var x = thumbnail.Width / 2f - width / 2 + 2;
                            var y = thumbnail.Height / 2f - height / 2 + 2;
                            graphic.DrawImage(img, x, y, width - 2 * 2, height - 2 * 2);
                            graphic.Save();
                        }
                    }

                    // Saving comes after the source image is disposed, because Image.FromFile
                    // keeps the file open while the image is loaded.
                    thumbnail.Save(file);
                }
            }
        }
    }
}

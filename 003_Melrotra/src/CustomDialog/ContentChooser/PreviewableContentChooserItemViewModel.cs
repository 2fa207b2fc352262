namespace Melrotra.CustomDialog.ContentChooser
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using Common;
    using Common.Images;
    using Solution.ContentReader;

    /// <summary>
    /// A content chooser view model enhanched to be used with previewing images.
    /// </summary>
    public class PreviewableContentChooserItemViewModel : ContentChooserItemViewModel, IPreviewableContentChooserItemViewModel
    {
        private readonly IFileSystemHandler fileSystemHandler;

        private readonly IContentFileReaderStrategies contentFileReaderStrategies;

        private readonly IAsynchronousWorkerFactory asynchronousWorkerFactory;

        private string contentFilePath;

        private IList<System.Drawing.Image> thumbnails;

        private IList<System.Drawing.Image> previews;

        /// <summary>
        /// Initializes a new instance of the <see cref="PreviewableContentChooserItemViewModel" /> class.
        /// </summary>
        /// <param name="fileSystemHandler">A file system handler instance.</param>
        /// <param name="fileIconHandler">A file icon handler instance.</param>
        /// <param name="contentFileReaderStrategies">The content file reader strategies.</param>
        /// <param name="asynchronousWorkerFactory">An asynchronous worker factory.</param>
        public PreviewableContentChooserItemViewModel(IFileSystemHandler fileSystemHandler, IFileIconHandler fileIconHandler, IContentFileReaderStrategies contentFileReaderStrategies, IAsynchronousWorkerFactory asynchronousWorkerFactory)
            : base(fileSystemHandler, fileIconHandler)
        {
            this.fileSystemHandler = fileSystemHandler;
            this.contentFileReaderStrategies = contentFileReaderStrategies;
            this.asynchronousWorkerFactory = asynchronousWorkerFactory;
        }

        /// <summary>
        /// Gets or sets the content file path, when the path is to an archive file the content file path points to the file inside the archive file.
        /// </summary>
        /// <value>The content file path.</value>
        public string ContentFilePath
        {
            get
            {
                // The value is computed once from Path on first read, so Path must be set before
                // then. Null acts as "not computed", so a reader returning null is asked again on
                // every read. A value set through the setter takes precedence.
                if (this.contentFilePath == null)
                {
                    IContentFileReader contentFileReader = this.contentFileReaderStrategies.GetContentFileReader(this.fileSystemHandler.GetFileExtension(this.Path));
                    this.contentFilePath = contentFileReader.GetContentPath(this.Path);
                }

                return this.contentFilePath;
            }

            set
            {
                this.contentFilePath = value;
            }
        }
        
        /// <summary>
        /// Gets all thumbnail images.
        /// </summary>
        /// <value>The thumbnails.</value>
        public IList<System.Drawing.Image> Thumbnails
        {
            get
            {
                // The collection is returned empty at once and fills as images arrive. Being
                // observable, it lets bound views update per image. It is created and loaded only
                // on the first read.
                if (this.thumbnails == null)
                {
                    this.thumbnails = new ObservableCollection<System.Drawing.Image>();
                    this.LoadImages(this.thumbnails, 42);
                }

                return this.thumbnails;
            }
        }

        /// <summary>
        /// Gets all preview images.
        /// </summary>
        /// <value>The previews.</value>
        public IList<System.Drawing.Image> Previews
        {
            get
            {
                if (this.previews == null)
                {
                    this.previews = new ObservableCollection<System.Drawing.Image>();
                    this.LoadImages(this.previews, 300);
                }

                return this.previews;
            }
        }

        private void LoadImages(ICollection<System.Drawing.Image> targetList, int size)
        {
            // Each call creates its own worker, so thumbnails and previews load independently. The
            // completion handler does nothing and the load cannot be cancelled.
            IAsyncWorker asynchronousWorker = this.asynchronousWorkerFactory.CreateAsynchronousWorker(
                this.DoWork,
                (sender, eventArgs) =>
                {
                    System.Drawing.Image image = (System.Drawing.Image)eventArgs.UserState;
                    // Images are added only in the progress handler, never directly from DoWork.
                    targetList.Add(image);
                },
                (s, e) =>
                {
                });
            asynchronousWorker.WorkerReportsProgress = true;
            asynchronousWorker.RunWorkerAsync(size);
        }

        private void DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker is a local in LoadImages, so it is recovered from the sender. One DoWork
            // serves both the thumbnail and the preview workers.
            IAsyncWorker asynchronousWorker = sender.CastTo<IAsyncWorker>();
            int size = e.Argument.CastTo<int>();
            // ContentFilePath may be computed for the first time here, on the worker, if no
            // earlier read cached it.
            IContentFileReader contentFileReader = this.contentFileReaderStrategies.GetContentFileReader(this.fileSystemHandler.GetFileExtension(this.ContentFilePath));
            IEnumerable<System.Drawing.Image> images = contentFileReader.GetImages(this.ContentFilePath, size);
            foreach (System.Drawing.Image image in images)
            {
                asynchronousWorker.ReportProgress(0, image);
            }

            // The completion handler ignores the result.
            e.Result = null;
        }
    }
}

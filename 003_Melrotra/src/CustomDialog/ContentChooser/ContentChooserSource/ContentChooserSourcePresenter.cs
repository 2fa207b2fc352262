/*
 * Fills the content chooser's source tree with folders and content files taken from a set of root
 * data items. Initialize stores the roots and a file-name filter and must run before Show. Show
 * then adds one folder node per root whose directory exists and loads that node's direct children.
 * Each later expand event from the event broker loads the children of every subfolder under the
 * expanded node, so the tree stays one level ahead of what the user has opened. A file is kept
 * only when the content reader chosen for its extension accepts it.
 */
using System.Collections.Generic;
using Appccelerate.EventBroker;
using Appccelerate.EventBroker.Handlers;
using Melrotra.Common;
using Melrotra.Localization;
using Melrotra.PatternBase;
using Melrotra.Solution;
using Melrotra.Solution.ContentReader;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSource
{
    public class ContentChooserSourcePresenter : IContentChooserSourcePresenter
    {
        private readonly IContentChooserSourceViewModel contentChooserSourceViewModel;
        private readonly IContentFileReaderStrategies contentFileReaderStrategies;
        private readonly IContentChooserSourceFactory contentChooserSourceFactory;
        private readonly IContentChooserFactory contentChooserFactory;
        private readonly IPathLocationProvider pathLocationProvider;
        private readonly IFileSystemHandler fileSystemHandler;
        /// <summary>
        /// Null until Initialize runs, so calling Show first throws in its foreach.
        /// </summary>
        private IEnumerable<IDataItem> chooserRoots;
        /// <summary>
        /// A format string whose placeholder is filled with an empty string to build the file
        /// search pattern.
        /// </summary>
        private string itemsFilter;
        private readonly IMultisegmentStringResolver multisegmentStringResolver;

        public ContentChooserSourcePresenter(IContentChooserSourceViewModel contentChooserSourceViewModel, IContentFileReaderStrategies contentFileReaderStrategies, IContentChooserSourceFactory contentChooserSourceFactory, IContentChooserFactory contentChooserFactory, IPathLocationProvider pathLocationProvider, IFileSystemHandler fileSystemHandler, IMultisegmentStringResolver multisegmentStringResolver)
        {
            this.contentChooserSourceViewModel = contentChooserSourceViewModel;
            this.contentFileReaderStrategies = contentFileReaderStrategies;
            this.contentChooserSourceFactory = contentChooserSourceFactory;
            this.contentChooserFactory = contentChooserFactory;
            this.pathLocationProvider = pathLocationProvider;
            this.fileSystemHandler = fileSystemHandler;
            this.multisegmentStringResolver = multisegmentStringResolver;
        }

        public void Initialize(IEnumerable<IDataItem> chooserRoots, string itemsFilter)
        {
            this.chooserRoots = chooserRoots;
            this.itemsFilter = itemsFilter;
        }

        public void Show()
        {
            foreach (IDataItem chooserRoot in chooserRoots)
            {
                string path = pathLocationProvider.GetPath(chooserRoot);
                // A root whose resolved directory does not exist is left out of the tree without
                // an error.
                if (!fileSystemHandler.DirectoryExists(path))
                {
                    continue;
                }

                IContentChooserSourceFolderViewModel newFolder = contentChooserSourceFactory.CreateContentChooserSourceFolderViewModel();
                newFolder.Caption = multisegmentStringResolver.Resolve(chooserRoot.Label);
                newFolder.Path = path;
                newFolder.IsFolder = true;
                // Loading the root's direct children here lets them show before any expand event
                // arrives.
                GetFolderContainer(newFolder, path);
                contentChooserSourceViewModel.Children.Add(newFolder);
            }
        }

        public void Save()
        {
        }

        /// <summary>
        /// The OnUserInterface handler runs this on the user-interface thread, because it changes
        /// collections bound to the view.
        /// </summary>
        [EventSubscription(ContentChooserSourceModule.ContentChooserSourceItemExpanded, typeof(OnUserInterface))]
        public void GetSubfolders(object sender, Appccelerate.Events.EventArgs<IContentChooserSourceFolderViewModel> eventArgs)
        {
            IContentChooserSourceFolderViewModel sourceItemContainerViewModel = eventArgs.Value;
            // Only the subfolders are loaded, not the expanded node itself. Its own children were
            // filled when its parent was expanded, or in Show.
            foreach (IContentChooserItemViewModel contentChooserItemViewModel in sourceItemContainerViewModel.Children)
            {
                if (!contentChooserItemViewModel.IsFolder)
                {
                    continue;
                }

                // The cast holds because every child this presenter marks as a folder is built by
                // the source factory as a folder view model.
                GetFolderContainer(contentChooserItemViewModel.CastTo<IContentChooserSourceFolderViewModel>(), contentChooserItemViewModel.Path);
            }
        }

        private void GetFolderContainer(IContentChooserSourceFolderViewModel sourceItemContainerViewModel, string parentFolder)
        {
            // Clearing first means that loading a folder again, for example when its parent is
            // expanded a second time, replaces its children instead of duplicating them.
            sourceItemContainerViewModel.Children.Clear();
            // Directories are added before files, so subfolders come first under each node, in the
            // order the file system handler returns them.
            foreach (string directory in fileSystemHandler.GetDirectoryList(parentFolder))
            {
                AddNewContentChooserFolderViewModel(sourceItemContainerViewModel, directory);
            }
            // With an empty argument, a filter such as "*{0}.xml" becomes "*.xml". Braces in the
            // filter that are not valid format items make string.Format throw.
            foreach (string filePath in fileSystemHandler.GetFileList(parentFolder, string.Format(itemsFilter, string.Empty)))
            {
                AddNewPreviewableContentChooserItemViewModel(sourceItemContainerViewModel, filePath);
            }
        }

        private void AddNewContentChooserFolderViewModel(IContentChooserSourceFolderViewModel sourceItemContainerViewModel, string path)
        {
            IContentChooserSourceFolderViewModel folderViewModel = contentChooserSourceFactory.CreateContentChooserSourceFolderViewModel();
            folderViewModel.IsFolder = true;
            folderViewModel.Path = path;
            folderViewModel.Caption = fileSystemHandler.GetFolderNameFromFilePath(path);
            sourceItemContainerViewModel.Children.Add(folderViewModel);
        }

        private void AddNewPreviewableContentChooserItemViewModel(IContentChooserSourceFolderViewModel sourceItemContainerViewModel, string path)
        {
            IPreviewableContentChooserItemViewModel contentChooserItemViewModel = contentChooserFactory.CreateContentChooserPreviewableItemViewModel();
            contentChooserItemViewModel.IsFolder = false;
            // The reader is chosen by the file's extension. A file it rejects is not added, and
            // the item created above is discarded.
            IContentFileReader contentFileReader = contentFileReaderStrategies.GetContentFileReader(fileSystemHandler.GetFileExtension(path));
            if (!contentFileReader.IsValidContentItem(path))
            {
                return;
            }
            contentChooserItemViewModel.Path = path;
            contentChooserItemViewModel.Caption = fileSystemHandler.GetFileName(path);
            sourceItemContainerViewModel.Children.Add(contentChooserItemViewModel);
            // This is set after the item is already in Children, using the content path the reader
            // derives from the file.
            contentChooserItemViewModel.ContentFilePath = contentFileReader.GetContentPath(path);
        }
    }
}

/*
 * Drives the content chooser's search presenter and its use, move and remove commands against a
 * temporary folder, with only .txt files readable. The constructor writes the folder, binds the
 * chooser's parts into a common kernel and registers one reader strategy for .txt, so .png files
 * are never offered. The target and search view models are singletons, so the commands, the Target
 * property and the search results all act on one shared instance each. Searches run on a
 * SerialSynchronizationContext standing in for a user interface thread and are awaited through the
 * presenter's SearchFinished status. Dispose frees the kernel and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Appccelerate.Events;
using Melrotra.CustomDialog.ContentChooser;
using Melrotra.CustomDialog.ContentChooser.ContentChooserSearch;
using Melrotra.CustomDialog.ContentChooser.ContentChooserTarget;
using Melrotra.Solution;
using Melrotra.Solution.ContentReader;
using Melrotra.Solution.DataItemContainer;
using Melrotra.Tests.Common;
using Ninject;
using Xunit;

namespace Melrotra.Tests.Dialogs
{
    /// <summary>
    /// The content chooser's search, use and target parts on a folder with .txt content; the
    /// views are WPF controls and stay out.
    /// </summary>
    public class ContentChooserTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name gives each test instance its own folder; Dispose deletes it with its
        /// contents.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "chooser-" + Guid.NewGuid().ToString("N"));
        private readonly IKernel kernel = CommonKernel.Create(new RecordingLogger());

        public ContentChooserTests()
        {
            // Plans is created first, since two of the files below are written into it.
            Directory.CreateDirectory(Path.Combine(this.root, "Plans"));
            // Three files at the root and two under Plans, all empty; image.png has no reader
            // strategy, so no search finds it.
            foreach (var file in new[] { "plan.txt", "notes.txt", "image.png", Path.Combine("Plans", "a.txt"), Path.Combine("Plans", "b.txt") })
            {
                File.WriteAllText(Path.Combine(this.root, file), string.Empty);
            }

            // ContentReaderModule supplies the file reader, the properties readers and the
            // strategies used at the end of the constructor.
            this.kernel.Load(new ContentReaderModule());
            // The bindings of the content chooser modules, their views left out; one view model
            // each, as one dialog's call scope gives.
            this.kernel.Bind<IContentChooserItemViewModel>().To<ContentChooserItemViewModel>();
            this.kernel.Bind<IPreviewableContentChooserItemViewModel>().To<PreviewableContentChooserItemViewModel>();
            this.kernel.Bind<IContentChooserFactory>().To<ContentChooserFactory>();
            this.kernel.Bind<IUseContentCommand>().To<UseContentCommand>();
            this.kernel.Bind<IRemoveContentCommand>().To<RemoveContentCommand>();
            this.kernel.Bind<IMoveUpCommand>().To<MoveUpCommand>();
            this.kernel.Bind<IMoveDownCommand>().To<MoveDownCommand>();
            // Singleton, so the Target property and the move and remove commands share the
            // containers and selection.
            this.kernel.Bind<IContentChooserTargetViewModel>().To<ContentChooserTargetViewModel>().InSingletonScope();
            this.kernel.Bind<IContentChooserSearchPresenter>().To<ContentChooserSearchPresenter>();
            // Singleton, so Search reads the results the presenter filled, although it gets a new
            // presenter each call.
            this.kernel.Bind<IContentChooserSearchViewModel>().To<ContentChooserSearchViewModel>().InSingletonScope();
            this.kernel.Bind<IPreviewableContentChooserSearchResultItemViewModel>().To<PreviewableContentChooserSearchResultItemViewModel>();
            this.kernel.Bind<IContentChooserSearchFactory>().To<ContentChooserSearchFactory>();
            this.kernel.Bind<IContentItemFilter>().To<ContentItemFilter>();
            this.kernel.Bind<IFieldContentItemFilter>().To<FieldContentItemFilter>();
            this.kernel.Bind<IFileContentItemFilter>().To<FileContentItemFilter>();
            this.kernel.Bind<IPropertiesMatcher>().To<PropertiesMatcher>();
            this.kernel.Bind<ISearchStringParser>().To<SearchStringParser>();
            this.kernel.Bind<IContentChooserItemViewModelComparer>().To<ContentChooserItemViewModelComparer>();
            this.kernel.Bind<IPathLocationProvider>().To<PathLocationProviderPrimary>();

            var reader = this.kernel.Get<IBasicContentFileReader>();
            // The Use test shows files read this way land in the container whose InsertPosition is
            // End.
            reader.Initialize("End");
            // Only .txt is registered, so the items filter lets no other extension through.
            this.Strategies.Add(".txt", reader, this.kernel.Get<IFilePropertiesReader>(ContentReaderModule.GenericFilePropertiesReaderName));
        }

        private IContentFileReaderStrategies Strategies => this.kernel.Get<IContentFileReaderStrategies>();

        private IContentChooserTargetViewModel Target => this.kernel.Get<IContentChooserTargetViewModel>();

        [Fact]
        public void SearchFindsFoldersAndFilesByTextAndFilesByPatternAndANewSearchReplacesARunningOne()
        {
            // Text search matches the Plans folder and plan.txt but not the files inside Plans;
            // ordinal order puts Plans first because P sorts before p.
            Assert.Equal(new[] { "Plans", "plan.txt" }, this.Search("plan"));
            // A file: prefix searches file names only, so notes.txt is found.
            Assert.Equal(new[] { "notes.txt" }, this.Search("file:notes"));
            // The second search replaces the first, so only notes.txt is left.
            Assert.Equal(new[] { "notes.txt" }, this.Search("plan", "file:notes"));
            // image.png matches by name but no strategy reads .png, so the result is empty.
            Assert.Empty(this.Search("file:image"));
        }

        [Fact]
        public void UseAddsFilesAndFolderContentToTheContainerOfTheirPositionAndTheTargetReordersAndRemoves()
        {
            // Start is added before End, so End is the second and last container.
            var start = this.AddContainer("Start");
            var end = this.AddContainer("End");
            var use = this.kernel.Get<IUseContentCommand>();
            var added = 0;
            use.ItemsAdded += (sender, e) => added++;
            use.Initialize(this.Strategies.GetItemsFilter());

            // Nothing is selected yet, so the command cannot run.
            Assert.False(use.CanExecute(null));
            var file = this.kernel.Get<IContentChooserFactory>().CreateContentChooserPreviewableItemViewModel();
            file.Path = Path.Combine(this.root, "plan.txt");
            file.Caption = "plan.txt";
            this.Use(use, file);
            var folder = this.kernel.Get<IContentChooserFactory>().CreateContentChooserItemViewModel();
            folder.Path = Path.Combine(this.root, "Plans");
            folder.IsFolder = true;
            // A used folder adds the readable files inside it, here a.txt and b.txt.
            this.Use(use, folder);
            // UseItems takes paths directly, without a selected view model.
            use.UseItems(new[] { Path.Combine(this.root, "notes.txt") });

            Assert.Empty(start);
            // Every item goes to End, in the order used; Start stays empty.
            Assert.Equal(new[] { "plan.txt", "a.txt", "b.txt", "notes.txt" }, end.Select(item => item.Caption));
            // The container gets a new item, not the chooser's view model.
            Assert.NotSame(file, end[0]);
            // Three uses give four raises, the folder adding two files.
            Assert.Equal(4, added);

            var a = end[1];
            var reselected = new List<IContentChooserItemViewModel>();
            var moveUp = this.kernel.Get<IMoveUpCommand>();
            var moveDown = this.kernel.Get<IMoveDownCommand>();
            moveUp.ReselectItemEvent += (sender, e) => reselected.Add(e.Value);
            // The move commands act on the target's selected item, here a.txt at index 1.
            this.Target.HandleSelectedItemChanged(this, new EventArgs<IContentChooserItemViewModel>(a));
            // a.txt moves from index 1 to 0 within End.
            moveUp.Execute(null);
            Assert.Equal(new[] { "a.txt", "plan.txt", "b.txt", "notes.txt" }, end.Select(item => item.Caption));
            // At the top of End, moving up carries a.txt into the container before it, Start.
            moveUp.Execute(null);
            Assert.Same(a, Assert.Single(start));
            // Each move up asks for a.txt to be reselected.
            Assert.Equal(new[] { a, a }, reselected);
            // Moving down from Start's only place puts a.txt back at the top of End.
            moveDown.Execute(null);
            Assert.Empty(start);
            Assert.Same(a, end[0]);

            var remove = this.kernel.Get<IRemoveContentCommand>();
            IContentChooserItemViewModel selectedAfterRemove = null;
            var removed = 0;
            remove.SelectItemEvent += (sender, e) => selectedAfterRemove = e.Value;
            remove.ItemsRemoved += (sender, e) => removed++;
            // End is now a.txt, plan.txt, b.txt, notes.txt, so index 2 selects b.txt.
            this.Target.HandleSelectedItemChanged(this, new EventArgs<IContentChooserItemViewModel>(end[2]));
            remove.HandleDeleteKeyPressed(this, EventArgs.Empty);
            Assert.Equal(new[] { "a.txt", "plan.txt", "notes.txt" }, end.Select(item => item.Caption));
            // After removal the item now at the removed index, notes.txt, is selected.
            Assert.Same(end[2], selectedAfterRemove);
            Assert.Equal(1, removed);
        }

        public void Dispose()
        {
            // The kernel goes first, then the folder it read from.
            this.kernel.Dispose();
            Directory.Delete(this.root, true);
        }

        private void Use(IUseContentCommand use, IContentChooserItemViewModel item)
        {
            use.HandleSelectedItemChanged(this, new EventArgs<IContentChooserItemViewModel>(item));
            // Selecting an item is what makes the command able to run.
            Assert.True(use.CanExecute(null));
            use.Execute(null);
        }

        private IContentContainerViewModel AddContainer(string insertPosition)
        {
            // The name serves as both insert position and caption, so a container can be found by
            // either.
            var container = new ContentContainerViewModel { InsertPosition = insertPosition, Caption = insertPosition };
            this.Target.ContentContainers.Add(container);
            return container;
        }

        /// <summary>
        /// Starts the searches one after another on a user interface thread and gives the file
        /// names found once the search has finished.
        /// </summary>
        private string[] Search(params string[] searchStrings)
        {
            // A new presenter per call, while the results view model is the shared singleton.
            var presenter = this.kernel.Get<IContentChooserSearchPresenter>();
            var results = this.kernel.Get<IContentChooserSearchViewModel>().SearchResults;
            // The search root is the temporary folder.
            var dataItem = new ChooserRootDataItem { PrimaryLocation = new Location { PathFromDataItemLocation = this.root } };
            presenter.Initialize(new[] { dataItem }, this.Strategies.GetItemsFilter());
            using (var userInterface = new SerialSynchronizationContext())
            using (var finished = new ManualResetEventSlim())
            {
                // Subscribed before any search starts, so the finish cannot be missed.
                presenter.UpdateSearchStatus += (sender, e) =>
                {
                    if (e.Value == ContentChooserSearchPresenter.SearchStatus.SearchFinished)
                    {
                        finished.Set();
                    }
                };
                // Send returns once every PerformSearch call has returned on the interface thread;
                // the search itself finishes later and raises the status.
                userInterface.Send(state => Array.ForEach(searchStrings, presenter.PerformSearch), null);
                // A hanging search fails after 20 seconds instead of blocking the run.
                Assert.True(finished.Wait(TimeSpan.FromSeconds(20)));
                string[] names = null;
                // Results are read on the interface thread and sorted ordinally, so the order does
                // not depend on when each was found.
                userInterface.Send(state => names = results.Select(item => Path.GetFileName(item.Path)).OrderBy(name => name, StringComparer.Ordinal).ToArray(), null);
                return names;
            }
        }
    }
}

namespace Melrotra.Solution
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;

    using Appccelerate.EventBroker;
    using Appccelerate.Events;
    using Appccelerate.IO;

    using Melrotra.Common;

    /// <summary>
    /// The solution handler class loads and saves the solution
    /// </summary>
    public class SolutionHandler : ISolutionHandlerExtended, ISolutionContentStorageRegistrar
    {
        /// <summary>
        /// Loaders run in registration order; a loader that depends on content loaded by another
        /// must be registered after it.
        /// </summary>
        private readonly ICollection<SolutionContentLoaderDescriptor> solutionContentLoaderDescriptors;
        private readonly ICollection<SolutionContentSaverDescriptor> solutionContentSaverDescriptors;
        private readonly ISolutionFile solutionFile;
        private readonly ISolutionLocator solutionLocator;
        private readonly IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler;

        /// <summary>
        /// The descriptor lists start empty; loaders and savers arrive later through the Register
        /// methods, typically from Ninject activation hooks.
        /// </summary>
        public SolutionHandler(ISolutionFile solutionFile, IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler, ISolutionLocator solutionLocator)
        {
            this.solutionFile = solutionFile;
            this.xmlDocumentFromFileSystemHandler = xmlDocumentFromFileSystemHandler;
            this.solutionLocator = solutionLocator;

            this.solutionContentLoaderDescriptors = new List<SolutionContentLoaderDescriptor>();
            this.solutionContentSaverDescriptors = new List<SolutionContentSaverDescriptor>();
        }
        
        /// <summary>
        /// Event for the view model for UI updates, e.g. progress bar
        /// </summary>
        [EventPublication("topic://AsynchronousProgress/AsynchronousProgressBarViewChanged")]
        public event EventHandler<EventArgs<IExtendedProgressBarViewModel>> AsynchronousProgressBarViewChanged;

        /// <summary>
        /// Event when the launcher should start the visualizing asynchronous progress bar operation.
        /// </summary>
        [EventPublication("topic://AsynchronousProgress/StartAsynchronousProgressBarView")]
        public event EventHandler StartAsynchronousProgressBarView;

        /// <summary>
        /// Event when the launcher should complete the visualizing asynchronous progress bar operation.
        /// </summary>
        [EventPublication("topic://AsynchronousProgress/RemoveAsynchronousProgressBarView")]
        public event EventHandler RemoveAsynchronousProgressBarView;
        
        /// <summary>
        /// Registers a solution content loader via a descriptor.
        /// </summary>
        /// <param name="descriptor">
        /// The descriptor containing the
        /// - solution content loader
        /// - translation key and default value as text for user output
        /// - pointer to an image as string for user visual experience
        /// </param>
        public void RegisterSolutionContentLoader(SolutionContentLoaderDescriptor descriptor)
        {
            // A transient loader registers each time it is resolved: one of the same kind (type
            // and text) registered before is replaced in its place, so each kind runs once.
            SolutionContentLoaderDescriptor registered = this.solutionContentLoaderDescriptors.FirstOrDefault(
                item => item.Loader.GetType() == descriptor.Loader.GetType() && item.Text == descriptor.Text);
            if (registered != null)
            {
                registered.Loader = descriptor.Loader;
                return;
            }

            this.solutionContentLoaderDescriptors.Add(descriptor);
        }

        /// <summary>
        /// Registers a solution content saver via a descriptor
        /// </summary>
        /// <param name="descriptor">
        /// The descriptor containing the
        /// - solution content saver
        /// - translation key and default value as text for user output
        /// - pointer to an image as string for user visual experience
        /// </param>
        public void RegisterSolutionContentSaver(SolutionContentSaverDescriptor descriptor)
        {
            // Savers are replaced by kind as loaders are.
            SolutionContentSaverDescriptor registered = this.solutionContentSaverDescriptors.FirstOrDefault(
                item => item.Saver.GetType() == descriptor.Saver.GetType() && item.Text == descriptor.Text);
            if (registered != null)
            {
                registered.Saver = descriptor.Saver;
                return;
            }

            this.solutionContentSaverDescriptors.Add(descriptor);
        }

        /// <summary>
        /// Loads the the solution with current location
        /// </summary>
        public void Load()
        {
            // The located file path is converted to a plain string so both Load overloads share
            // one code path.
            this.Load((string)(AbsolutePath)this.solutionLocator.GetLocation());
        }

        /// <summary>
        /// Loads the solution with a provided path.
        /// </summary>
        /// <param name="path">The path to load the solution from.</param>
        public void Load(string path)
        {
            // The file must be read and validated before any loader runs, because loaders read
            // data items from the freshly loaded solution file.
            this.LoadFile(path);
            this.LoadSolution();
        }

        /// <summary>
        /// Saves the solution
        /// </summary>
        /// <remarks>
        /// The reloading of the solution file is important in some cases, as the content needs to be indeed synchronized.
        /// In high level example: You remove a database that is not used anymore. This database is registered in the solution file.
        /// When the solution file is reloaded without the remove save operation, the data item would still exist.
        /// </remarks>
        public void Save()
        {
            this.SaveAndReload();
        }
        
        private void SaveAndReload()
        {
            // Savers write into the in-memory document first; only then is it written to disk and
            // read back, so removed items really disappear from the reloaded document.
            this.SaveSolution();
            this.xmlDocumentFromFileSystemHandler.Save(this.solutionFile.File, this.solutionFile.FilePath);
            // Reloading only re-reads the file; it does not run the content loaders again.
            this.LoadFile(this.solutionFile.FilePath);
        }
        
        private void LoadFile(string path)
        {
            this.solutionFile.FilePath = path;
            // A null document is treated as a missing file, so the check below turns it into a
            // FileNotFoundException.
            this.solutionFile.File = this.xmlDocumentFromFileSystemHandler.Load(path);

            if (this.solutionFile.File == null)
            {
                throw new FileNotFoundException("Solution file does not exist at location " + path + ".");
            }

            // The root element must be named DataDefinitionTable; any other root is rejected as an
            // invalid solution file.
            XElement dataDefinitionTableNode = this.solutionFile.File.Element("DataDefinitionTable");

            if (dataDefinitionTableNode == null)
            {
                throw new InvalidSolutionFileException("DataDefinitionTable could not be found in file " + path + "!");
            }
        }

        private void LoadSolution()
        {
            // Progress is reported before each loader runs as completed loaders divided by the
            // total, so with four loaders the bar shows 0, 0.25, 0.5, 0.75 and then 1.
            float progressStatus = 0;
            this.OnStartAsynchronousProgressBarView(EventArgs.Empty);

            try
            {
                // With no registered loaders the loop is skipped and only the final value of 1 is
                // reported, so the division never meets a zero count.
                foreach (SolutionContentLoaderDescriptor descriptor in this.solutionContentLoaderDescriptors)
                {
                    this.OnAsynchronousProgressBarViewChanged(descriptor.Text, descriptor.ImageSource, progressStatus / this.solutionContentLoaderDescriptors.Count);
                    descriptor.Loader.Load();
                    progressStatus++;
                }

                // Progress is reported as complete only when every loader succeeded; if one
                // throws, the bar is removed without ever reaching 1.
                this.OnAsynchronousProgressBarViewChanged(string.Empty, string.Empty, 1);
            }
            finally
            {
                // The progress view is removed even when a loader throws, so the UI never keeps a
                // dangling progress bar.
                this.OnRemoveAsynchronousProgressBarView(EventArgs.Empty);
            }
        }

        private void SaveSolution()
        {
            // Same progress scheme as loading: completed savers divided by the number of savers,
            // and 1 at the end.
            float progressStatus = 0;
            this.OnStartAsynchronousProgressBarView(EventArgs.Empty);

            try
            {
                foreach (SolutionContentSaverDescriptor descriptor in this.solutionContentSaverDescriptors)
                {
                    this.OnAsynchronousProgressBarViewChanged(descriptor.Text, descriptor.ImageSource, progressStatus / this.solutionContentSaverDescriptors.Count);
                    descriptor.Saver.Save();
                    progressStatus++;
                }

                this.OnAsynchronousProgressBarViewChanged(string.Empty, string.Empty, 1);
            }
            finally
            {
                // The view is removed on both success and failure, so every start event gets a
                // matching remove.
                this.OnRemoveAsynchronousProgressBarView(EventArgs.Empty);
            }
        }
        
        private void OnAsynchronousProgressBarViewChanged(string saveText, string imageSource, float progressStatus)
        {
            // Without subscribers no view model is built; events are optional.
            if (this.AsynchronousProgressBarViewChanged != null)
            {
                var viewModel = new ExtendedProgressBarViewModel(saveText, imageSource, progressStatus);
                this.AsynchronousProgressBarViewChanged(this, new EventArgs<IExtendedProgressBarViewModel>(viewModel));
            }
        }

        private void OnStartAsynchronousProgressBarView(EventArgs eventArgs)
        {
            if (this.StartAsynchronousProgressBarView != null)
            {
                this.StartAsynchronousProgressBarView(this, eventArgs);
            }
        }

        private void OnRemoveAsynchronousProgressBarView(EventArgs eventArgs)
        {
            if (this.RemoveAsynchronousProgressBarView != null)
            {
                this.RemoveAsynchronousProgressBarView(this, eventArgs);
            }
        }
    }
}

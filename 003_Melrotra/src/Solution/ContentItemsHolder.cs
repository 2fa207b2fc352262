namespace Melrotra.Solution
{
    using System;
    using System.Collections.Generic;

    using Melrotra.Common;
    using Melrotra.Solution.ContentItems;

    /// <summary>
    /// The <see cref="ContentItemsHolder"/> class is an abstract class that can hold
    /// content items.
    /// </summary>
    public abstract class ContentItemsHolder : MelrotraFileBase, IContentItemsHolder
    {
        /// <summary>
        /// The name of the content sub folder.
        /// </summary>
        public const string ContentSubfolderName = "Content";

        /// <summary>
        /// The name of the thumbnail sub folder.
        /// </summary>
        public const string ThumbnailsSubfolderName = "Thumbnails";

        /// <summary>
        /// Initializes a new instance of the <see cref="ContentItemsHolder"/> class.
        /// </summary>
        /// <param name="fileSystemHandler">The <see cref="IFileSystemHandler"/>.</param> 
        protected ContentItemsHolder(IFileSystemHandler fileSystemHandler)
            :base(fileSystemHandler)
        {
            // The list is created here and the setter is private, so Dispose can loop over it
            // without a null check.
            this.ContentItems = new List<IContentItem>();
        }

        /// <summary>
        /// Gets the content items.
        /// </summary>
        public IList<IContentItem> ContentItems { get; private set; }

        /// <summary>
        /// This is virtual and defaults to true. A subclass overrides it to return false.
        /// </summary>
        public virtual bool ShowThemeSelectors
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the content items file extension.
        /// </summary>
        public abstract string ContentItemsFileExtension { get; }

        /// <summary>
        /// Gets the slide themes' definition.
        /// </summary>
        /// <returns>An array containing strings.</returns>
        public abstract string[] GetSlideThemeDefinition();

        /// <summary>
        /// Gets the objects' themes' definition.
        /// </summary>
        /// <returns>An array containing strings.</returns>
        public abstract string[] GetObjectThemeDefinition();

        /// <summary>
        /// Gets the default themes' definition.
        /// </summary>
        /// <returns>A string.</returns>
        public abstract string GetDefaultThemeDefinition();

        /// <summary>
        /// The dispose.
        /// </summary>
        public override void Dispose()
        {
            // This repeats the base Dispose. Virtual dispatch would reach Dispose(bool) the same
            // way without it.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources. Is invoked when this
        /// instance is disposed.
        /// </summary>
        /// <param name="disposing">
        /// True to release both managed and unmanaged resources; false to release only unmanaged
        /// resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Each item is disposed before the base call deletes the temporary folder. If one
                // item's Dispose throws, the loop stops there. The later items stay undisposed and
                // the folder is not deleted.
                foreach (IContentItem contentItem in this.ContentItems)
                {
                    contentItem.Dispose();
                }

                // Clearing the list means a second Dispose finds nothing to dispose. Items are not
                // disposed twice.
                this.ContentItems.Clear();
            }

            // The base call comes last so that folder deletion follows the release of the items.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets the name of the configuration file root element.
        /// </summary>
        public abstract string ConfigurationFileRootElementName { get; }

        /// <summary>
        /// Gets the name of the properties file root element.
        /// </summary>
        public abstract string PropertiesFileRootElementName { get; }
    }
}

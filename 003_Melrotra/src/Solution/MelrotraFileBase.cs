namespace Melrotra.Solution
{
    using System;
    using System.Xml.Linq;

    using Melrotra.Common;

    /// <summary>
    /// The <see cref="MelrotraFileBase" /> class is the base class of all melrotra files.
    /// </summary>
    public abstract class MelrotraFileBase : IMelrotraFileBase
    {
        #region Constants
        /// <summary>
        /// The file name of the configuration file.
        /// </summary>
        public const string ConfigurationFileName = "config.xml";
        #endregion

        #region Variables
        /// <summary>
        /// The <see cref="IFileSystemHandler"/>.
        /// </summary>
        private readonly IFileSystemHandler fileSystemHandler;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MelrotraFileBase"/> class.
        /// </summary>
        /// <param name="fileSystemHandler">
        /// The <see cref="IFileSystemHandler" />.
        /// </param>
        protected MelrotraFileBase(IFileSystemHandler fileSystemHandler)
        {
            // The handler is stored without a check. A null handler only fails later, when
            // Dispose(true) calls it to delete the temporary folder.
            this.fileSystemHandler = fileSystemHandler;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Gets whether the office at work file has changes.
        /// </summary>
        public abstract bool HasChanges { get; }

        /// <summary>
        /// Gets or sets the file path.
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// Gets or sets the temp folder path.
        /// </summary>
        public string TempFolderPath { get; set; }

        /// <summary>
        /// Gets or sets the config file.
        /// </summary>
        public XDocument ConfigFile { get; set; }

        /// <summary>
        /// Gets or sets the properties file.
        /// </summary>
        public XDocument PropertiesFile { get; set; }

        /// <summary>
        /// Gets the name of the properties file.
        /// </summary>
        public string PropertiesFileName
        {
            // The properties file name is the same for every instance. Unlike
            // ConfigurationFileName, it can only be read through an instance.
            get { return "Props.xml"; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The dispose.
        /// </summary>
        public virtual void Dispose()
        {
            // Dispose(bool) is virtual, so this call runs the most derived override. That override
            // releases its own resources before it reaches the folder deletion below.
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
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // This runs only when disposing is true. Derived overrides call this last, so the
                // folder is removed after their items and documents are released.
                this.fileSystemHandler.DirectoryDeleteIfExists(this.TempFolderPath);
            }
        }

        #endregion
    }
}

namespace Melrotra.Solution
{
    using System;

    using Melrotra.Common;
    using Melrotra.Office.Interface;

    /// <summary>
    /// The <see cref="OfficeFileHolder{TDocument}"/> class.
    /// </summary>
    /// <typeparam name="TDocument">A type of <see cref="IOfficeFile"/>.</typeparam>
    public abstract class OfficeFileHolder<TDocument> : MelrotraFileBase, IOfficeFileHolder<TDocument>
        where TDocument : class, IOfficeFile
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OfficeFileHolder{TDocument}"/> class.
        /// </summary>
        /// <param name="fileSystemHandler">
        /// The <see cref="IFileSystemHandler" />.
        /// </param>
        protected OfficeFileHolder(IFileSystemHandler fileSystemHandler)
            : base(fileSystemHandler)
        {
        }

        /// <summary>
        /// Gets whether the office at work file has changes.
        /// </summary>
        public override bool HasChanges
        {
            // This always reports changes, whatever state the document is in.
            get { return true; }
        }

        /// <summary>
        /// Gets or sets the office document.
        /// </summary>
        public TDocument OfficeDocument { get; set; }

        public override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool disposing)
        {
            // A holder whose document was never opened skips straight to the base cleanup.
            if (disposing && this.OfficeDocument != null)
            {
                // The window is hidden first. The document is then closed without saving, so
                // unsaved edits are discarded, and finally disposed.
                this.OfficeDocument.SetDocumentWindowVisibility(false);
                this.OfficeDocument.CloseWithoutSave();
                this.OfficeDocument.Dispose();
            }

            // The document is released before the base call deletes the temporary folder.
            base.Dispose(disposing);
        }
    }
}

// Plain stand-in for Word behind the project's Word facade: documents live in memory, with real
// events, and are read from and written to files in a format of its own.
using System.Collections.Generic;
using System.IO;
using Melrotra.Components.WordStylesImport;
using Melrotra.Office.Facade;
using Melrotra.Office.Interface;
using Melrotra.Solution.Word;
using Melrotra.Solution.Word.Api;
using Melrotra.Solution.Word.EventArguments;
using Ninject.Modules;

namespace OfficeStandIn.Word
{
    /// <summary>
    /// Binds the Word stand-in as the project's Word: the application, the facade under the name
    /// the loaders ask for, and the styles import.
    /// </summary>
    public class WordModule : NinjectModule
    {
        public const string OfficeWordFacade = "OfficeWordFacade";

        public override void Load()
        {
            this.Bind<IWordApplication>().To<WordApplication>().InSingletonScope();
            this.Bind<IOfficeFacade>().To<WordFacade>().InTransientScope().Named(OfficeWordFacade);
            this.Bind<IWordStylesImporter>().To<WordStylesImporter>().InTransientScope();
        }
    }

    public class WordFacade : IOfficeFacade
    {
        private readonly IWordApplication wordApplication;

        public WordFacade(IWordApplication wordApplication)
        {
            this.wordApplication = wordApplication;
        }

        public IApplication GetApplication()
        {
            return this.wordApplication;
        }
    }

    /// <summary>
    /// The application: the open documents. It needs no start, so Initialize does nothing.
    /// </summary>
    public class WordApplication : IWordApplication
    {
        public event EventDelegates.FacadeEventHandler RaiseNewDocumentEvent;

        public event EventDelegates.FacadeEventHandler RaiseDocumentOpenEvent;

        public object ApplicationObject => this;

        public List<Document> Documents { get; } = new List<Document>();

        public bool HasQuit { get; private set; }

        public void Initialize()
        {
        }

        /// <summary>
        /// Opens a document that the stand-in saved; null when there is no such file.
        /// </summary>
        public IOfficeFile OpenFile(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return null;
            }

            var document = this.Opened(DocumentFile.Read(this, Path.GetFullPath(filePath)));
            this.RaiseDocumentOpenEvent?.Invoke(this, new FacadeDocumentEventArgs(document));
            return document;
        }

        public IOfficeFile CreateDocument(string filePath, SaveFormat saveFormat)
        {
            return this.Create(new Document(this), filePath, saveFormat);
        }

        /// <summary>
        /// A document holding what the template holds, attached to it.
        /// </summary>
        public IOfficeFile CreateDocument(string template, string filePath, SaveFormat saveFormat)
        {
            var document = DocumentFile.Read(this, Path.GetFullPath(template));
            document.AttachedTemplate = template;
            return this.Create(document, filePath, saveFormat);
        }

        public void QuitIfNoFilesOpen()
        {
            this.HasQuit = this.Documents.Count == 0;
        }

        internal void Closed(Document document)
        {
            this.Documents.Remove(document);
        }

        private IOfficeFile Create(Document document, string filePath, SaveFormat saveFormat)
        {
            document.SaveAs(filePath, saveFormat);
            this.Opened(document);
            this.RaiseNewDocumentEvent?.Invoke(this, new FacadeDocumentEventArgs(document));
            return document;
        }

        private Document Opened(Document document)
        {
            this.Documents.Add(document);
            this.HasQuit = false;
            return document;
        }
    }
}

/*
 * Extends the office application with events for new and opened documents and access to the
 * underlying application object. It also creates documents either from a path or from a template
 * and a path, each in a Word save format.
 */
using Melrotra.Office.Interface;
using Melrotra.Solution.Word.EventArguments;

namespace Melrotra.Solution.Word.Api
{
    public interface IWordApplication : IApplication
    {
        event EventDelegates.FacadeEventHandler RaiseNewDocumentEvent;
        event EventDelegates.FacadeEventHandler RaiseDocumentOpenEvent;

        object ApplicationObject { get; }

        /// <summary>
        /// The new modifier hides the inherited CreateDocument member.
        /// </summary>
        new IOfficeFile CreateDocument(string filePath, SaveFormat saveFormat);

        IOfficeFile CreateDocument(
            string template,
            string filePath,
            SaveFormat saveFormat);
    }
}

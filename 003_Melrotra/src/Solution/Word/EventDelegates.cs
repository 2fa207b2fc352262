/*
 * Defines the handler signature for document events, taking a sender and FacadeDocumentEventArgs.
 */
using Melrotra.Solution.Word.EventArguments;

namespace Melrotra.Solution.Word
{
    public static class EventDelegates
    {
        public delegate void FacadeEventHandler(object sender, FacadeDocumentEventArgs a);
    }
}

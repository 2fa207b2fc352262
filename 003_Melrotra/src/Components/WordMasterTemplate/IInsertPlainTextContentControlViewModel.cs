using System;

namespace Melrotra.Components.WordMasterTemplate
{
    /// <summary>
    /// Plain-text insert view model that asks its view to close through an event.
    /// </summary>
    public interface IInsertPlainTextContentControlViewModel
    {
        event EventHandler CloseRequest;
    }
}

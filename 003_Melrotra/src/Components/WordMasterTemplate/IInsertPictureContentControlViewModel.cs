using System;

namespace Melrotra.Components.WordMasterTemplate
{
    /// <summary>
    /// Picture insert view model that asks its view to close through an event.
    /// </summary>
    public interface IInsertPictureContentControlViewModel
    {
        event EventHandler CloseRequest;
    }
}

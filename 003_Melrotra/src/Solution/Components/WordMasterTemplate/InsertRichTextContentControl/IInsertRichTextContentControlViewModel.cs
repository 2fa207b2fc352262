/*
 * View model that asks its view to close by raising CloseRequest.
 */
using System;

namespace Melrotra.Solution.Components.WordMasterTemplate.InsertRichTextContentControl
{
	public interface IInsertRichTextContentControlViewModel
    {
        event EventHandler CloseRequest;
    }
}

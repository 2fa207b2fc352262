/*
 * Extends the PowerPoint application facade with events that pass ribbon callbacks and
 * presentation events to subscribers, an Initialize taking the Office application and ribbon, and
 * queries for the currently selected slides and shapes.
 */
using System.Collections.Generic;
using Melrotra.Solution.PowerPoint.Interface.EventArguments;
using System.Windows.Forms;

namespace Melrotra.Solution.PowerPoint.Interface
{
    public interface IPowerPointApplicationRibbonHolder : IPowerPointApplication
    {
        event EventDelegates.FacadeEventHandler RaiseFacadeEvent;
        event EventDelegates.FacadeSubmenuEventHandler RaiseFacadeSubmenuEvent;
        event EventDelegates.FacadeGetUIEventHandler RaiseFacadeGetUIEvent;
        event EventDelegates.FacadeGetEnabledEventHandler RaiseFacadeGetEnabledEvent;
        event EventDelegates.FacadeGetVisibleEventHandler RaiseFacadeGetVisibleEvent;
        event EventDelegates.FacadeGetImageEventHandler RaiseFacadeGetImageEvent;
        event EventDelegates.FacadeGetLabelEventHandler RaiseFacadeGetLabelEvent;
        event EventDelegates.FacadeGetMenuContentEventHandler RaiseFacadeGetMenuContentEvent;

        event EventDelegates.FacadeGalleryGetItemsCountEvent RaiseFacadeGalleryGetItemsCountEvent;
        event EventDelegates.FacadeGalleryItemClickEvent RaiseFacadeGalleryItemClickEvent;
        event EventDelegates.FacadeGalleryGetItemImageEvent RaiseFacadeGalleryGetItemImageEvent;
        event EventDelegates.FacadeGalleryGetItemLabelEvent RaiseFacadeGalleryGetItemLabelEvent;

        /// <summary>
        /// Reuses the generic facade handler type for presentation open, while new slides get their
        /// own slide args type.
        /// </summary>
        event EventDelegates.FacadeEventHandler RaisePresentationOpenEvent;
        event EventDelegates.FacadeSlideEventHandler RaisePresentationNewSlideEvent;

        /// <summary>
        /// Takes both arguments as object, so any type compiles here and the implementation decides
        /// what it accepts.
        /// </summary>
        void Initialize(object officeApplication, object ribbon);

        IEnumerable<ISlide> GetSelectedSlides();
        IEnumerable<IShape> GetSelectedShapes();
    }
}

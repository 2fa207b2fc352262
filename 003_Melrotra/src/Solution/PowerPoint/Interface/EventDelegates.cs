/*
 * Groups the delegate types behind the PowerPoint facade's events; each takes a sender plus an
 * event-args object, and they differ by args type, which carries a string, bool, integer, image,
 * gallery or slide payload.
 */
namespace Melrotra.Solution.PowerPoint.Interface
{
    /// <summary>
    /// PPT Facade Event Delegates.
    /// </summary>
    public static class EventDelegates
    {
        public delegate void FacadeEventHandler(object sender, EventArguments.FacadeEventArgs a);

        /// <summary>
        /// Has the same signature as FacadeEventHandler but is a separate type, so one method can
        /// be attached to both, while delegate instances do not convert between them.
        /// </summary>
        public delegate void FacadeSubmenuEventHandler(object sender, EventArguments.FacadeEventArgs a);

        /// <summary>
        /// Shares FacadeGetStringEventArgs with the label and menu content handlers below.
        /// </summary>
        public delegate void FacadeGetUIEventHandler(object sender, EventArguments.FacadeGetStringEventArgs a);

        public delegate void FacadeGetEnabledEventHandler(object sender, EventArguments.FacadeGetBoolEventArgs a);

        public delegate void FacadeGetVisibleEventHandler(object sender, EventArguments.FacadeGetBoolEventArgs a);

        public delegate void FacadeGetImageEventHandler(object sender, EventArguments.FacadeGetImageEventArgs a);

        public delegate void FacadeGetLabelEventHandler(object sender, EventArguments.FacadeGetStringEventArgs a);

        public delegate void FacadeGetMenuContentEventHandler(object sender, EventArguments.FacadeGetStringEventArgs a);

        public delegate void FacadeGalleryGetItemsCountEventHandler(object sender, EventArguments.FacadeGetIntegerEventArgs a);

        /// <summary>
        /// Has the same signature as the handler above; the ribbon holder declares its gallery
        /// items count event with this type.
        /// </summary>
        public delegate void FacadeGalleryGetItemsCountEvent(object sender, EventArguments.FacadeGetIntegerEventArgs a);

        public delegate void FacadeGalleryItemClickEvent(object sender, EventArguments.FacadeGalleryEventArgs a);

        public delegate void FacadeGalleryGetItemImageEvent(object sender, EventArguments.FacadeGetGalleryImageEventArgs a);

        public delegate void FacadeGalleryGetItemLabelEvent(object sender, EventArguments.FacadeGetGalleryStringEventArgs a);

        public delegate void FacadeSlideEventHandler(object sender, EventArguments.FacadeSlideEventArgs a);
    }
}

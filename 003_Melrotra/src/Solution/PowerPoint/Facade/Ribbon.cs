/*
 * Acts as the COM callback target for the Office ribbon. Each host callback wraps the control's
 * Tag (and, for gallery, enabled and visible queries, a presentation wrapper built from the
 * control's context) in an event-args object, raises the matching internal event, and returns
 * whatever a subscriber wrote back into that object. Initialize must run first to supply the
 * factory and logger and to set the enabled flag, and OawRibbonLoad stores the IRibbonUI that
 * later invalidation calls depend on. Most failures go to HandleException, which disables every
 * control. The enabled query logs silently and answers true, and Dispose releases the stored
 * ribbon.
 */
using Microsoft.Office.Core;
using Melrotra.Solution.PowerPoint.Interface.EventArguments;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using stdole;
using Melrotra.Common;

namespace Melrotra.Solution.PowerPoint.Facade
{
    /// <summary>
    /// ComVisible lets the host reach the IRibbonExtensibility members and the public callbacks
    /// through COM.
    /// </summary>
    [ComVisible(true)]
    public class Ribbon : IRibbonExtensibility, IDisposable
    {
        /// <summary>
        /// Used only to wrap control.Context.Presentation. It stays null until Initialize, so a
        /// context-bearing callback before then throws and lands in the catch block.
        /// </summary>
        private IPowerPointFactory powerPointFactory;
        /// <summary>
        /// Set by OawRibbonLoad and cleared by Dispose. While it is null, the callbacks that call
        /// InvalidateControl throw and fall into HandleException. For example, GalleryGetItemsCount
        /// then returns 0 and sets ribbonEnabled to false.
        /// </summary>
        private IRibbonUI ribbon;
        /// <summary>
        /// May be null, which is why Dispose checks it. HandleException and HandleExceptionSilent
        /// pass it on unchecked.
        /// </summary>
        private ILegacyLogger logger;

        /// <summary>
        /// Defaults to false, so IsRibbonControlEnabled answers false for every control until
        /// Initialize sets it. HandleException clears it, and only Initialize sets it back.
        /// </summary>
        private bool ribbonEnabled;

        #region Event handling

        /// <summary>
        /// The click and submenu delegates carry only a key in their args and return nothing to the
        /// host.
        /// </summary>
        internal delegate void RibbonEventHandler(object sender, FacadeEventArgs a);
        internal delegate void RibbonSubmenuEventHandler(object sender, FacadeEventArgs a);
        
        /// <summary>
        /// The getter delegates return results through their args: a subscriber fills the Return*
        /// property and the callback reads it back after raising.
        /// </summary>
        internal delegate void RibbonGetCustomUIHandler(object sender, FacadeGetStringEventArgs a);
        internal delegate void RibbonGetEnabledHandler(object sender, FacadeGetBoolEventArgs a);
        internal delegate void RibbonGetVisibleHandler(object sender, FacadeGetBoolEventArgs a);
        internal delegate void RibbonGetImageHandler(object sender, FacadeGetImageEventArgs a);
        internal delegate void RibbonGetLabelHandler(object sender, FacadeGetStringEventArgs a);
        internal delegate void RibbonGetMenuContentHandler(object sender, FacadeGetStringEventArgs a);

        /// <summary>
        /// The gallery delegates carry an item index, or expect a count back, along with the Tag
        /// and the optional presentation wrapper.
        /// </summary>
        internal delegate void RibbonGalleryGetItemsCountEvent(object sender, FacadeGetIntegerEventArgs a);
        internal delegate void RibbonGalleryItemClickEvent(object sender, FacadeGalleryEventArgs a);
        internal delegate void RibbonGalleryGetItemImageEvent(object sender, FacadeGetGalleryImageEventArgs a);
        internal delegate void RibbonGalleryGetItemLabelEvent(object sender, FacadeGetGalleryStringEventArgs a);
        
        /// <summary>
        /// The events are internal, so only code in this assembly can subscribe. With no
        /// subscriber, a callback returns the args object's initial value unchanged.
        /// </summary>
        internal event RibbonEventHandler RaiseRibbonEvent;
        internal event RibbonSubmenuEventHandler RaiseRibbonSubmenuEvent;
        
        internal event RibbonGetCustomUIHandler RaiseRibbonGetCustomUIEvent;
        internal event RibbonGetEnabledHandler RaiseRibbonGetEnabledEvent;
        internal event RibbonGetVisibleHandler RaiseRibbonGetVisibleEvent;
        internal event RibbonGetImageHandler RaiseRibbonGetImageEvent;
        internal event RibbonGetLabelHandler RaiseRibbonGetLabelEvent;
        internal event RibbonGetMenuContentHandler RaiseRibbonGetMenuContentEvent;

        internal event RibbonGalleryGetItemsCountEvent RaiseRibbonGalleryGetItemsCountEvent;
        internal event RibbonGalleryItemClickEvent RaiseRibbonGalleryItemClickEvent;
        internal event RibbonGalleryGetItemImageEvent RaiseRibbonGalleryGetItemImageEvent;
        internal event RibbonGalleryGetItemLabelEvent RaiseRibbonGalleryGetItemLabelEvent;

        #endregion

        /// <summary>
        /// Calling this again overwrites the factory and logger and re-enables the ribbon after an
        /// earlier HandleException.
        /// </summary>
        public void Initialize(IPowerPointFactory powerPointFactory, ILegacyLogger logger)
        {
            this.powerPointFactory = powerPointFactory;
            this.logger = logger;

            ribbonEnabled = true;
        }

        /// <summary>
        /// The ribbonID is passed as the args key with no presentation. The subscriber supplies the
        /// ribbon XML through ReturnString.
        /// </summary>
        public string GetCustomUI(string ribbonID)
        {
            try
            {
                FacadeGetStringEventArgs e = new FacadeGetStringEventArgs(ribbonID, null);
                OnRaiseRibbonGetCustomUIEvent(e);
                return e.ReturnString;
            }

            catch (Exception e)
            {
                HandleException(e);
                return string.Empty;
            }
        }
        
        /// <summary>
        /// Here control.Tag selects the command. Exceptions in any subscriber are caught here and
        /// disable the whole ribbon.
        /// </summary>
        public void OawCmdBarCtrlClick(IRibbonControl control)
        {
            try
            {
                OnRaiseRibbonEvent(new FacadeEventArgs(control.Tag, null));
            }
            catch (Exception e)
            {
                HandleException(e);
            }
        }

        /// <summary>
        /// A later call replaces the stored reference without releasing the previous one. Only
        /// Dispose releases it.
        /// </summary>
        public void OawRibbonLoad(IRibbonUI ribbonUI)
        {
            ribbon = ribbonUI;
        }

        /// <summary>
        /// Raises a separate submenu event rather than RaiseRibbonEvent, so subscribers can tell
        /// submenu clicks from command clicks with the same Tag.
        /// </summary>
        public void RibbonSubMenuClick_melrotra(IRibbonControl control)
        {
            try
            {
                OnRaiseRibbonSubmenuEvent(new FacadeEventArgs(control.Tag, null));
            }
            catch (Exception e)
            {
                HandleException(e);
            }
        }

        /// <summary>
        /// On failure, returns string.Empty after HandleException has disabled all controls.
        /// </summary>
        public string OawCmdBarCtrlGetLabel(IRibbonControl control)
        {
            try
            {
                FacadeGetStringEventArgs e = new FacadeGetStringEventArgs(control.Tag, null);
                OnRaiseRibbonGetLabelEvent(e);
                return e.ReturnString;
            }
            catch (Exception e)
            {
                HandleException(e);
                return string.Empty;
            }
        }

        /// <summary>
        /// The subscriber fills ReturnString with dynamic-menu content for the control identified
        /// by Tag.
        /// </summary>
        public string OawCmdBarCtrlGetMenuContent(IRibbonControl control)
        {
            try
            {
                FacadeGetStringEventArgs e = new FacadeGetStringEventArgs(control.Tag, null);
                OnRaiseRibbonGetMenuContentEvent(e);
                return e.ReturnString; 
            }
            
            catch (Exception e)
            {
                HandleException(e);
                return string.Empty;
            }
        }


        /// <summary>
        /// Invalidating this control first discards the host's cached values for it, so the count
        /// and images are requested again the next time the gallery is shown. If ribbon is null,
        /// that call throws and the method returns 0, leaving the gallery empty.
        /// </summary>
        public int GalleryGetItemsCount(IRibbonControl control)
        {
            try
            {
                ribbon.InvalidateControl(control.Id);
                // Without a context (Context == null), subscribers receive a null presentation and
                // must handle that case.
                FacadeGetIntegerEventArgs e = new FacadeGetIntegerEventArgs(control.Tag, (control.Context == null ? null : powerPointFactory.CreatePresentation(control.Context.Presentation)));
                OnRaiseRibbonGalleryGetItemsCountEvent(e);
                return e.ReturnInteger;
            }
            catch (Exception e)
            {
                HandleException(e);
                return 0;
            }
        }

        /// <summary>
        /// selectedId is not forwarded; subscribers identify the chosen item only by selectedIndex
        /// and Tag.
        /// </summary>
        public void GalleryItemClick(IRibbonControl control, string selectedId, int selectedIndex)
        {
            try
            {
                FacadeGalleryEventArgs e = new FacadeGalleryEventArgs(control.Tag, selectedIndex, (control.Context == null ? null : powerPointFactory.CreatePresentation(control.Context.Presentation)));
                OnRaiseRibbonGalleryItemClickEvent(e);
            }
            catch (Exception e)
            {
                HandleException(e);
            }
        }

        /// <summary>
        /// Returns the Bitmap as supplied by the subscriber, unlike OawLoadImage, which converts to
        /// IPictureDisp. On failure it returns null.
        /// </summary>
        public Bitmap GalleryGetItemImage(IRibbonControl control, int itemIndex)
        {
            try
            {
                ribbon.InvalidateControl(control.Id);
                FacadeGetGalleryImageEventArgs e = new FacadeGetGalleryImageEventArgs(control.Tag, itemIndex, (control.Context == null ? null : powerPointFactory.CreatePresentation(control.Context.Presentation)));
                OnRaiseRibbonGalleryGetItemImageEvent(e);
                return e.ReturnValue;
            }
            catch (Exception e)
            {
                HandleException(e);
                return null;
            }
        }

        /// <summary>
        /// Unlike the count and image callbacks, this one does not invalidate the control before
        /// raising.
        /// </summary>
        public string GalleryGetItemLabel(IRibbonControl control, int index)
        {
            try
            {
                FacadeGetGalleryStringEventArgs e = new FacadeGetGalleryStringEventArgs(control.Tag, index, (control.Context == null ? null : powerPointFactory.CreatePresentation(control.Context.Presentation)));
                OnRaiseRibbonGalleryGetItemLabelEvent(e);
                return e.ReturnString;
            }

            catch (Exception e)
            {
                HandleException(e);
                return string.Empty;
            }
        }


        /// <summary>
        /// All six SubMenuContentGet_* methods share this body and raise the same menu-content
        /// event, so subscribers can tell them apart only by control.Tag. Each invalidates its
        /// control first, so its content is requested again the next time the menu is opened.
        /// </summary>
        public string SubMenuContentGet_SpecialInsert(IRibbonControl control)
        {
            try
            {
                ribbon.InvalidateControl(control.Id);
                FacadeGetStringEventArgs e = new FacadeGetStringEventArgs(control.Tag, null);
                OnRaiseRibbonGetMenuContentEvent(e);
                return e.ReturnString;
            }

            catch (Exception e)
            {
                HandleException(e);
                return string.Empty;
            }
        }

        public string SubMenuContentGet_Script(IRibbonControl control)
        {
            try
            {
                ribbon.InvalidateControl(control.Id);
                FacadeGetStringEventArgs e = new FacadeGetStringEventArgs(control.Tag, null);
                OnRaiseRibbonGetMenuContentEvent(e);
                return e.ReturnString;
            }

            catch (Exception e)
            {
                HandleException(e);
                return string.Empty;
            }
        }

        public string SubMenuContentGet_styles(IRibbonControl control)
        {
            try
            {
                ribbon.InvalidateControl(control.Id);
                FacadeGetStringEventArgs e = new FacadeGetStringEventArgs(control.Tag, null);
                OnRaiseRibbonGetMenuContentEvent(e);
                return e.ReturnString;
            }

            catch (Exception e)
            {
                HandleException(e);
                return string.Empty;
            }
        }

        public string SubMenuContentGet_Favourites(IRibbonControl control)
        {
            try
            {
                ribbon.InvalidateControl(control.Id);
                FacadeGetStringEventArgs e = new FacadeGetStringEventArgs(control.Tag, null);
                OnRaiseRibbonGetMenuContentEvent(e);
                return e.ReturnString;
            }

            catch (Exception e)
            {
                HandleException(e);
                return string.Empty;
            }
        }

        public string SubMenuContentGet_melrotra(IRibbonControl control)
        {
            try
            {
                ribbon.InvalidateControl(control.Id);
                FacadeGetStringEventArgs e = new FacadeGetStringEventArgs(control.Tag, null);
                OnRaiseRibbonGetMenuContentEvent(e);
                return e.ReturnString;
            }

            catch (Exception e)
            {
                HandleException(e);
                return string.Empty;
            }
        }

        public string SubMenuContentGet_TableOfContentsMenu(IRibbonControl control)
        {
            try
            {
                ribbon.InvalidateControl(control.Id);
                FacadeGetStringEventArgs e = new FacadeGetStringEventArgs(control.Tag, null);
                OnRaiseRibbonGetMenuContentEvent(e);
                return e.ReturnString;
            }

            catch (Exception e)
            {
                HandleException(e);
                return string.Empty;
            }
        }


        /// <summary>
        /// The flag is checked before any subscriber runs, so after a HandleException every control
        /// reports disabled without raising the event. A failure here logs silently, returns true
        /// and leaves the flag unchanged. A throwing enabled-handler alone therefore never disables
        /// the ribbon, whereas a throwing click handler does.
        /// </summary>
        public bool IsRibbonControlEnabled(IRibbonControl control)
        {
            if (!ribbonEnabled)
            {
                return false;
            }

            try
            {
                FacadeGetBoolEventArgs e = new FacadeGetBoolEventArgs(control.Tag, (control.Context == null ? null : powerPointFactory.CreatePresentation(control.Context.Presentation)));
                OnRaiseRibbonGetEnabledEvent(e);
                return e.ReturnValue;
            }
            catch (Exception e)
            {
                HandleExceptionSilent(e);
                return true;
            }
        }
        /// <summary>
        /// This callback reuses the same flag-then-event logic.
        /// </summary>
        public bool OawCmdBarCtrlGetEnabled(IRibbonControl control)
        {
            return IsRibbonControlEnabled(control);
        }
        
        /// <summary>
        /// A failure here goes through HandleException, which disables all controls, yet this
        /// control is still reported visible.
        /// </summary>
        public bool OawCmdBarCtrlGetVisible(IRibbonControl control)
        {
            try
            {
                FacadeGetBoolEventArgs e = new FacadeGetBoolEventArgs(control.Tag, (control.Context == null ? null : powerPointFactory.CreatePresentation(control.Context.Presentation)));
                OnRaiseRibbonGetVisibleEvent(e);
                return e.ReturnValue;
            }
            catch (Exception e)
            {
                HandleException(e);
                return true;
            }
        }

        /// <summary>
        /// The image string is the key the host passes for a load-image request. The subscriber
        /// returns an Image that is converted to the COM picture type the host expects.
        /// </summary>
        public IPictureDisp OawLoadImage(string image)
        {
            try
            {
                FacadeGetImageEventArgs e = new FacadeGetImageEventArgs(image);
                OnRaiseRibbonGetImageEvent(e);
                return AxHostConverter.ImageToPictureDisp(e.ReturnValue);
            }
            catch (Exception e)
            {
                HandleException(e);
                return null;
            }
        }

        #region IDisposable

        /// <summary>
        /// Suppressing finalization is harmless here, because the class declares no finalizer and
        /// all cleanup runs in Dispose(bool).
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clearing ribbon afterwards stops HandleException from invalidating a released object,
        /// and makes the InvalidateControl callbacks fall into their catch blocks.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            ribbon.ReleaseComObjectIfNotNull();
            ribbon = null;

            if (logger != null)
            {
                logger.ComOperation("Ribbon object released.");
            }
        }

        #endregion

        #region Event raising functions

        /// <summary>
        /// Copying the event to a local before the null check keeps an unsubscribe between the
        /// check and the call from leaving a null delegate to invoke. The other On* methods follow
        /// the same pattern.
        /// </summary>
        protected void OnRaiseRibbonEvent(FacadeEventArgs e)
        {
            RibbonEventHandler RaiseEvent = RaiseRibbonEvent;
            if (RaiseEvent != null)
            {
                RaiseEvent(this, e);
            }
        }

        protected void OnRaiseRibbonSubmenuEvent(FacadeEventArgs e)
        {
            RibbonSubmenuEventHandler RaiseEvent = RaiseRibbonSubmenuEvent;
            if (RaiseEvent != null)
            {
                RaiseEvent(this, e);
            }
        }

        /// <summary>
        /// Without a subscriber, GetCustomUI returns the args' initial ReturnString.
        /// </summary>
        protected void OnRaiseRibbonGetCustomUIEvent(FacadeGetStringEventArgs e)
        {
            RibbonGetCustomUIHandler RaiseEvent = RaiseRibbonGetCustomUIEvent;
            if (RaiseEvent != null)
            {
                RaiseEvent(this, e);
            }
        }

        protected void OnRaiseRibbonGetEnabledEvent(FacadeGetBoolEventArgs e)
        {
            RibbonGetEnabledHandler RaiseEvent = RaiseRibbonGetEnabledEvent;
            if (RaiseEvent != null)
            {
                RaiseEvent(this, e);
            }
        }

        protected void OnRaiseRibbonGetVisibleEvent(FacadeGetBoolEventArgs e)
        {
            RibbonGetVisibleHandler RaiseEvent = RaiseRibbonGetVisibleEvent;
            if (RaiseEvent != null)
            {
                RaiseEvent(this, e);
            }
        }

        protected void OnRaiseRibbonGetImageEvent(FacadeGetImageEventArgs e)
        {
            RibbonGetImageHandler RaiseEvent = RaiseRibbonGetImageEvent;
            if (RaiseEvent != null)
            {
                RaiseEvent(this, e);
            }
        }

        protected void OnRaiseRibbonGetLabelEvent(FacadeGetStringEventArgs e)
        {
            RibbonGetLabelHandler RaiseEvent = RaiseRibbonGetLabelEvent;
            if (RaiseEvent != null)
            {
                RaiseEvent(this, e);
            }
        }

        /// <summary>
        /// This is shared by OawCmdBarCtrlGetMenuContent and every SubMenuContentGet_* callback.
        /// </summary>
        protected void OnRaiseRibbonGetMenuContentEvent(FacadeGetStringEventArgs e)
        {
            RibbonGetMenuContentHandler RaiseEvent = RaiseRibbonGetMenuContentEvent;
            if (RaiseEvent != null)
            {
                RaiseEvent(this, e);
            }
        }

        /// <summary>
        /// Without a subscriber, GalleryGetItemsCount returns the args' initial ReturnInteger.
        /// </summary>
        protected void OnRaiseRibbonGalleryGetItemsCountEvent(FacadeGetIntegerEventArgs e)
        {
            RibbonGalleryGetItemsCountEvent RaiseEvent = RaiseRibbonGalleryGetItemsCountEvent;
            if (RaiseEvent != null)
            {
                RaiseEvent(this, e);
            }
        }

        protected void OnRaiseRibbonGalleryItemClickEvent(FacadeGalleryEventArgs e)
        {
            RibbonGalleryItemClickEvent RaiseEvent = RaiseRibbonGalleryItemClickEvent;
            if (RaiseEvent != null)
            {
                RaiseEvent(this, e);
            }
        }

        protected void OnRaiseRibbonGalleryGetItemImageEvent(FacadeGetGalleryImageEventArgs e)
        {
            RibbonGalleryGetItemImageEvent RaiseEvent = RaiseRibbonGalleryGetItemImageEvent;
            if (RaiseEvent != null)
            {
                RaiseEvent(this, e);
            }
        }

        protected void OnRaiseRibbonGalleryGetItemLabelEvent(FacadeGetGalleryStringEventArgs e)
        {
            RibbonGalleryGetItemLabelEvent RaiseEvent = RaiseRibbonGalleryGetItemLabelEvent;
            if (RaiseEvent != null)
            {
                RaiseEvent(this, e);
            }
        }

        #endregion

        /// <summary>
        /// Clears the flag before invalidating, so that when the host re-queries each control's
        /// enabled state, IsRibbonControlEnabled already answers false for all of them. Only
        /// Initialize sets the flag back to true. Before OawRibbonLoad there is no ribbon to
        /// invalidate yet.
        /// </summary>
        private void HandleException(Exception e)
        {
            // The exception is reported before the ribbon is disabled, so it is logged even if the
            // invalidate below throws.
            UnhandledExceptionHandler.Handle(e, logger);

            ribbonEnabled = false;
            if (ribbon != null)
            {
                ribbon.Invalidate();
            }
        }

        /// <summary>
        /// Only reports the exception. It neither clears ribbonEnabled nor invalidates, so the
        /// ribbon's state is left as it was.
        /// </summary>
        private void HandleExceptionSilent(Exception e)
        {
            UnhandledExceptionHandler.HandleSilent(e, logger);
        }
    }
}

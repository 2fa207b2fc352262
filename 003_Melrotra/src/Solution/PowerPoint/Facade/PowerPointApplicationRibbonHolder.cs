/*
 * Relays the add-in's ribbon callbacks to the rest of the solution. Initialize takes the
 * PowerPoint application and a ribbon object, casts the ribbon to Ribbon and attaches one private
 * handler to each of twelve ribbon events. Each handler re-raises the matching public Facade event
 * with this object as sender, then copies any returned value back into the ribbon's own event
 * arguments and writes a log line. Action, submenu and menu-content callbacks get a wrapper for
 * the presentation that is active at that moment, while the others keep the presentation the
 * ribbon supplied. Initialize has to run before any ribbon callback can reach these handlers.
 */
namespace Melrotra.Solution.PowerPoint.Facade
{
   using Melrotra.Common;
   using Melrotra.Solution.PowerPoint.Interface;
   using Melrotra.Solution.PowerPoint.Interface.EventArguments;
   using static Melrotra.Solution.PowerPoint.Interface.EventDelegates;
   using PowerPoint = Microsoft.Office.Interop.PowerPoint;

   /// <summary>
   /// Passes null as the first base-constructor argument; the application object is handed over
   /// later through Initialize.
   /// </summary>
   public class PowerPointApplicationRibbonHolder : PowerPointApplication, IPowerPointApplicationRibbonHolder
   {
      /// <summary>
      /// Used only by GetActivePresentation to wrap the active presentation as an IPresentation.
      /// </summary>
      private readonly IPowerPointFactory powerPointFactory;
      /// <summary>
      /// Receives one ComOperation entry for each ribbon callback that had at least one subscriber.
      /// </summary>
      private readonly ILegacyLogger logger;
      /// <summary>
      /// Set only by Initialize and null until then.
      /// </summary>
      private Ribbon ribbon;

      public PowerPointApplicationRibbonHolder(IPowerPointFactory powerPointFactory, ILegacyLogger logger, IFileSystemHandler fileSystemHandler)
         : base(null, powerPointFactory, logger, fileSystemHandler)
      {
         this.powerPointFactory = powerPointFactory;
         this.logger = logger;
      }

      /// <summary>
      /// Each public event mirrors one ribbon event; with no subscriber, the ribbon gets its
      /// arguments back unchanged and nothing is logged.
      /// </summary>
      public event FacadeEventHandler RaiseFacadeEvent;
      public event FacadeSubmenuEventHandler RaiseFacadeSubmenuEvent;
      public event FacadeGetUIEventHandler RaiseFacadeGetUIEvent;
      public event FacadeGetEnabledEventHandler RaiseFacadeGetEnabledEvent;
      public event FacadeGetVisibleEventHandler RaiseFacadeGetVisibleEvent;
      public event FacadeGetImageEventHandler RaiseFacadeGetImageEvent;
      public event FacadeGetLabelEventHandler RaiseFacadeGetLabelEvent;
      public event FacadeGetMenuContentEventHandler RaiseFacadeGetMenuContentEvent;
      public event FacadeGalleryGetItemsCountEvent RaiseFacadeGalleryGetItemsCountEvent;
      public event FacadeGalleryItemClickEvent RaiseFacadeGalleryItemClickEvent;
      public event FacadeGalleryGetItemImageEvent RaiseFacadeGalleryGetItemImageEvent;
      public event FacadeGalleryGetItemLabelEvent RaiseFacadeGalleryGetItemLabelEvent;

      public void Initialize(object powerPointApplication, object ribbon)
      {
         // Runs the single-argument Initialize before any handler is attached, so ribbon events
         // can only arrive here after that call.
         this.Initialize(powerPointApplication);

         this.ribbon = ribbon.CastTo<Ribbon>();
         // Each ribbon event gets exactly one handler, in the same order as the public events are
         // declared.
         this.ribbon.RaiseRibbonEvent += this.HandleRibbonEvent;
         this.ribbon.RaiseRibbonSubmenuEvent += this.HandleRibbonSubmenuEvent;
         this.ribbon.RaiseRibbonGetCustomUIEvent += this.HandleRibbonGetCustomUIEvent;
         this.ribbon.RaiseRibbonGetEnabledEvent += this.HandleRibbonGetEnabledEvent;
         this.ribbon.RaiseRibbonGetVisibleEvent += this.HandleRibbonGetVisibleEvent;
         this.ribbon.RaiseRibbonGetImageEvent += this.HandleRibbonGetImageEvent;
         this.ribbon.RaiseRibbonGetLabelEvent += this.HandleRibbonGetLabelEvent;
         this.ribbon.RaiseRibbonGetMenuContentEvent += this.HandleRibbonGetMenuContentEvent;
         this.ribbon.RaiseRibbonGalleryGetItemsCountEvent += this.HandleRibbonGalleryGetItemsCountEvent;
         this.ribbon.RaiseRibbonGalleryItemClickEvent += this.HandleRibbonGalleryItemClickEvent;
         this.ribbon.RaiseRibbonGalleryGetItemImageEvent += this.HandleRibbonGalleryGetItemImageEvent;
         this.ribbon.RaiseRibbonGalleryGetItemLabelEvent += this.HandleRibbonGalleryGetItemLabelEvent;
      }

      private void HandleRibbonEvent(object sender, FacadeEventArgs e)
      {
         // The delegate is copied to a local before the null test, so a subscriber removed between
         // the test and the call cannot lead to invoking null.
         var handler = this.RaiseFacadeEvent;
         // Only ControlTag is carried over; the presentation is looked up now, and it is null when
         // no presentation is open.
         var ea = new FacadeEventArgs(e.ControlTag, this.GetActivePresentation());

         if (handler != null)
         {
            handler(this, ea);
            this.logger.ComOperation("RibbonEvent handled.");
         }
      }

      private void HandleRibbonSubmenuEvent(object sender, FacadeEventArgs e)
      {
         var handler = this.RaiseFacadeSubmenuEvent;
         var ea = new FacadeEventArgs(e.ControlTag, this.GetActivePresentation());

         if (handler != null)
         {
            handler(this, ea);
            this.logger.ComOperation("RibbonSubmenuEvent handled.");
         }
      }

      private void HandleRibbonGetCustomUIEvent(object sender, FacadeGetStringEventArgs e)
      {
         var handler = this.RaiseFacadeGetUIEvent;
         var ea = new FacadeGetStringEventArgs(e.ControlTag, e.Presentation);

         if (handler != null)
         {
            handler(this, ea);
            // Subscribers fill in the copy, so the answer has to be copied back into e for the
            // ribbon to see it.
            e.ReturnString = ea.ReturnString;
            this.logger.ComOperation("RibbonGetCustomUIEvent handled.");
         }
      }

      private void HandleRibbonGetEnabledEvent(object sender, FacadeGetBoolEventArgs e)
      {
         var handler = this.RaiseFacadeGetEnabledEvent;
         var ea = new FacadeGetBoolEventArgs(e.ControlTag, e.Presentation);

         if (handler != null)
         {
            handler(this, ea);
            // Example: if a subscriber sets ReturnValue to false, e.ReturnValue becomes false;
            // with no subscribers e keeps the value it already had.
            e.ReturnValue = ea.ReturnValue;
            this.logger.ComOperation("RibbonGetEnabledEvent handled.");
         }
      }

      private void HandleRibbonGetVisibleEvent(object sender, FacadeGetBoolEventArgs e)
      {
         var handler = this.RaiseFacadeGetVisibleEvent;
         var ea = new FacadeGetBoolEventArgs(e.ControlTag, e.Presentation);

         if (handler != null)
         {
            handler(this, ea);
            e.ReturnValue = ea.ReturnValue;
            this.logger.ComOperation("RibbonGetVisibleEvent handled.");
         }
      }

      private void HandleRibbonGetImageEvent(object sender, FacadeGetImageEventArgs e)
      {
         var handler = this.RaiseFacadeGetImageEvent;
         // Only ImagePath is forwarded, because image lookups carry no control tag or
         // presentation.
         var ea = new FacadeGetImageEventArgs(e.ImagePath);

         if (handler != null)
         {
            handler(this, ea);
            e.ReturnValue = ea.ReturnValue;
            this.logger.ComOperation("RibbonGetImageEvent handled.");
         }
      }

      private void HandleRibbonGetLabelEvent(object sender, FacadeGetStringEventArgs e)
      {
         var handler = this.RaiseFacadeGetLabelEvent;
         var ea = new FacadeGetStringEventArgs(e.ControlTag, e.Presentation);

         if (handler != null)
         {
            handler(this, ea);
            e.ReturnString = ea.ReturnString;
            this.logger.ComOperation("RibbonGetLabelEvent handled.");
         }
      }

      private void HandleRibbonGetMenuContentEvent(object sender, FacadeGetStringEventArgs e)
      {
         var handler = this.RaiseFacadeGetMenuContentEvent;
         // Like HandleRibbonEvent, this reads the active presentation at call time instead of
         // using e.Presentation.
         var ea = new FacadeGetStringEventArgs(e.ControlTag, this.GetActivePresentation());

         if (handler != null)
         {
            handler(this, ea);
            e.ReturnString = ea.ReturnString;
            this.logger.ComOperation("RibbonGetMenuContentEvent handled.");
         }
      }

      private void HandleRibbonGalleryGetItemsCountEvent(object sender, FacadeGetIntegerEventArgs e)
      {
         var handler = this.RaiseFacadeGalleryGetItemsCountEvent;

         if (handler != null)
         {
            // The ribbon's own arguments are passed straight through, so subscribers set the count
            // directly on them and no copy-back step is needed.
            handler(this, e);
            this.logger.ComOperation("RibbonGalleryGetItemsCountEvent handled.");
         }
      }

      private void HandleRibbonGalleryItemClickEvent(object sender, FacadeGalleryEventArgs e)
      {
         var handler = this.RaiseFacadeGalleryItemClickEvent;
         // The gallery index is carried into the copy; nothing is copied back because a click
         // returns no value.
         var ea = new FacadeGalleryEventArgs(e.ControlTag, e.GalleryItemIndex, e.Presentation);

         if (handler != null)
         {
            handler(this, ea);
            this.logger.ComOperation("RibbonGalleryItemClickEvent handled.");
         }
      }

      private void HandleRibbonGalleryGetItemImageEvent(object sender, FacadeGetGalleryImageEventArgs e)
      {
         var handler = this.RaiseFacadeGalleryGetItemImageEvent;

         if (handler != null)
         {
            // Subscribers write the image straight into the ribbon's arguments, as with the item
            // count.
            handler(this, e);
            this.logger.ComOperation("RibbonGalleryGetItemImageEvent handled.");
         }
      }

      private void HandleRibbonGalleryGetItemLabelEvent(object sender, FacadeGetGalleryStringEventArgs e)
      {
         var handler = this.RaiseFacadeGalleryGetItemLabelEvent;

         if (handler != null)
         {
            handler(this, e);
            this.logger.ComOperation("RibbonGalleryGetItemLabelEvent handled.");
         }
      }

      private IPresentation GetActivePresentation()
      {
         // The count is checked first so ActivePresentation is read only when at least one
         // presentation is open.
         if (this.Application.Presentations.Count > 0)
         {
            return this.powerPointFactory.CreatePresentation(this.Application.ActivePresentation);
         }
         else
         {
            // Callers pass this null on as the event arguments' Presentation, so subscribers must
            // accept a missing presentation.
            return null;
         }
      }
   }
}

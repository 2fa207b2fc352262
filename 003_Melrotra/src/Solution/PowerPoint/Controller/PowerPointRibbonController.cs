/*
 * Connects the ribbon holder's callbacks and PowerPoint's presentation events to the add-in's
 * handlers. Subscribe stores the holder and attaches a handler to each event. Each later callback
 * parses the control's tag as a command element and picks a handler by the command's name. Enabled
 * state comes from the product function list and the user rights check. Visibility and labels are
 * read from attributes of the loaded ribbon XML. Opening a presentation, or adding a slide to one,
 * first resolves its expressions and then sets the presentation's language on the affected slides.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Melrotra.Common;
using Melrotra.Solution.DataItemContainer;
using Melrotra.Solution.PowerPoint.Controller.Content;
using Melrotra.Solution.PowerPoint.Controller.ContentItems;
using Melrotra.Solution.PowerPoint.Controller.Language;
using Melrotra.Solution.PowerPoint.Controller.Picture;
using Melrotra.Solution.PowerPoint.Controller.SmartObject;
using Melrotra.Solution.PowerPoint.Controller.Themes;
using Melrotra.Solution.PowerPoint.Interface;
using Melrotra.Solution.PowerPoint.Interface.EventArguments;
using Melrotra.Solution.PowerPointContainer;
using Melrotra.Solution.UserManagementContainer;

namespace Melrotra.Solution.PowerPoint.Controller
{
    /// <summary>
    /// Answers the ribbon holder's events with the add-in's handlers. A control's tag holds its
    /// command as the ribbon translator writes it, &lt;command name="..." argument="..." /&gt;;
    /// the names are those of RibbonConstants, which are also the product functions' ids.
    /// Commands that no handler serves (the objects theme, the reset theme commands, the
    /// presentation wizard, the table of contents menu) and the dynamic menus' content are left
    /// unanswered.
    /// </summary>
    public class PowerPointRibbonController : IPowerPointRibbonController
    {
        /// <summary>
        /// Holds the loaded ribbon XML; the UI callback returns it whole, and RibbonAttribute
        /// parses it again on every visible or label query.
        /// </summary>
        private readonly IPowerPointRibbon powerPointRibbon;
        private readonly IUserRightsHandler userRightsHandler;
        private readonly IProductFunctionLoader productFunctionLoader;
        private readonly IContentHandler contentHandler;
        private readonly ILanguageHandler languageHandler;
        private readonly IContentItemsHandler contentItemsHandler;
        private readonly IPictureHandler pictureHandler;
        private readonly IThemesHandler themesHandler;
        private readonly IThemesList themesList;
        private readonly ISmartObjectHandler smartObjectHandler;
        private readonly ISolutionFilePathResolver solutionFilePathResolver;
        private readonly IFileSystemHandler fileSystemHandler;
        private readonly ILegacyLogger logger;
        /// <summary>
        /// Null until Subscribe runs; only the picture insert and the selected-slides theme paths
        /// read it, to get the current slide selection.
        /// </summary>
        private IPowerPointApplicationRibbonHolder ribbonHolder;

        public PowerPointRibbonController(
            IPowerPointRibbon powerPointRibbon,
            IUserRightsHandler userRightsHandler,
            IProductFunctionLoader productFunctionLoader,
            IContentHandler contentHandler,
            ILanguageHandler languageHandler,
            IContentItemsHandler contentItemsHandler,
            IPictureHandler pictureHandler,
            IThemesHandler themesHandler,
            IThemesList themesList,
            ISmartObjectHandler smartObjectHandler,
            ISolutionFilePathResolver solutionFilePathResolver,
            IFileSystemHandler fileSystemHandler,
            ILegacyLogger logger)
        {
            this.powerPointRibbon = powerPointRibbon;
            this.userRightsHandler = userRightsHandler;
            this.productFunctionLoader = productFunctionLoader;
            this.contentHandler = contentHandler;
            this.languageHandler = languageHandler;
            this.contentItemsHandler = contentItemsHandler;
            this.pictureHandler = pictureHandler;
            this.themesHandler = themesHandler;
            this.themesList = themesList;
            this.smartObjectHandler = smartObjectHandler;
            this.solutionFilePathResolver = solutionFilePathResolver;
            this.fileSystemHandler = fileSystemHandler;
            this.logger = logger;
        }

        public void Subscribe(IPowerPointApplicationRibbonHolder ribbonHolder)
        {
            this.ribbonHolder = ribbonHolder;
            // The tags written into this XML are what the later callbacks receive back as
            // ControlTag.
            ribbonHolder.RaiseFacadeGetUIEvent += (sender, e) => e.ReturnString = this.powerPointRibbon.RibbonContent;
            ribbonHolder.RaiseFacadeGetEnabledEvent += this.HandleGetEnabled;
            // A control is hidden only when its element says visible="false"; a missing element or
            // attribute casts to null, which differs from "false", so the control is shown.
            ribbonHolder.RaiseFacadeGetVisibleEvent += (sender, e) => e.ReturnValue = (string)this.RibbonAttribute(e.ControlTag, "visible") != "false";
            // A missing element or attribute casts to null, so such a control gets a null label.
            ribbonHolder.RaiseFacadeGetLabelEvent += (sender, e) => e.ReturnString = (string)this.RibbonAttribute(e.ControlTag, "label");
            ribbonHolder.RaiseFacadeGetImageEvent += this.HandleGetImage;
            // Buttons and submenu entries carry the same kind of command tag, so one click handler
            // serves both events.
            ribbonHolder.RaiseFacadeEvent += this.HandleClick;
            ribbonHolder.RaiseFacadeSubmenuEvent += this.HandleClick;
            ribbonHolder.RaiseFacadeGalleryGetItemsCountEvent += this.HandleGalleryGetItemsCount;
            ribbonHolder.RaiseFacadeGalleryGetItemLabelEvent += this.HandleGalleryGetItemLabel;
            ribbonHolder.RaiseFacadeGalleryGetItemImageEvent += this.HandleGalleryGetItemImage;
            ribbonHolder.RaiseFacadeGalleryItemClickEvent += this.HandleGalleryItemClick;
            ribbonHolder.RaisePresentationOpenEvent += this.HandlePresentationOpen;
            ribbonHolder.RaisePresentationNewSlideEvent += this.HandlePresentationNewSlide;
        }

        /// <summary>
        /// Null for a control without a command.
        /// </summary>
        private static XElement Command(string controlTag)
        {
            // Any non-empty tag must be well-formed XML, or XElement.Parse throws out of the
            // callback.
            return string.IsNullOrEmpty(controlTag) ? null : XElement.Parse(controlTag);
        }

        private static string CommandName(string controlTag)
        {
            var command = Command(controlTag);
            return command == null ? null : (string)command.Attribute("name");
        }

        private static string CommandArgument(string controlTag)
        {
            // Every caller reaches this only after CommandName found a command, so the tag is
            // non-empty here; a command without an argument reads as an empty string.
            return (string)Command(controlTag).Attribute("argument") ?? string.Empty;
        }

        private static bool IsThemeCommand(string commandName)
        {
            // One of these two commands themes the whole presentation and the other only the
            // selected slides; ApplyTheme tells them apart by name.
            return commandName == RibbonConstants.CommandNameSetPresentationTheme || commandName == RibbonConstants.CommandNameSetSelectedSlidesTheme;
        }

        /// <summary>
        /// A control runs its command's product function, one without a command belongs to the
        /// toolbar's. A command that is no product function is served by no handler. Without a
        /// valid licence the licence check refuses every function, the first time by throwing; a
        /// check that fails in any other way (a licence file that is not XML) refuses it too.
        /// </summary>
        private void HandleGetEnabled(object sender, FacadeGetBoolEventArgs e)
        {
            // For example, a tag <command name="X" /> checks X, while an empty tag checks the
            // toolbar's function.
            var commandName = CommandName(e.ControlTag) ?? RibbonConstants.CommandNameOfficatworkToolBar;
            try
            {
                // Any short-circuits, so the rights handler is asked only for an available
                // function; the rights check takes the function's old id, not the new one.
                e.ReturnValue = this.productFunctionLoader.GetAvailableProductFunctionsAsExtendedList().Any(function => function.Id == commandName)
                    && this.userRightsHandler.IsFunctionEnabled(this.productFunctionLoader.ResolveProductFunctionIdToOldId(commandName));
            }
            catch (Exception exception)
            {
                // The callback never lets the exception out; the control simply shows as disabled.
                this.logger.Warn(exception, "No valid licence: {0} stays disabled.", commandName);
                e.ReturnValue = false;
            }
        }

        /// <summary>
        /// The attribute of the first element of the loaded ribbon that carries the tag.
        /// </summary>
        private XAttribute RibbonAttribute(string controlTag, string attributeName)
        {
            // The tag is compared as an exact string, so the control tag must match the ribbon
            // text character for character.
            var element = XDocument.Parse(this.powerPointRibbon.RibbonContent).Descendants()
                .FirstOrDefault(descendant => (string)descendant.Attribute("tag") == controlTag);
            return element == null ? null : element.Attribute(attributeName);
        }

        /// <summary>
        /// A control's own image is a path, relative to the solution or with its shortcuts.
        /// </summary>
        private void HandleGetImage(object sender, FacadeGetImageEventArgs e)
        {
            var imagePath = this.solutionFilePathResolver.Resolve(e.ImagePath);
            // When the file is missing only a warning is logged and ReturnValue is left unset.
            if (this.fileSystemHandler.FileExists(imagePath))
            {
                // The whole file is read into memory through the file system handler, and the
                // image is decoded from a stream over those bytes.
                e.ReturnValue = Image.FromStream(new MemoryStream(this.fileSystemHandler.FileLoadToStream(imagePath)));
            }
            else
            {
                this.logger.Warn("Ribbon image could not be found: {0}", imagePath);
            }
        }

        /// <summary>
        /// Clicks work on the active presentation; with none open there is nothing to work on.
        /// A theme button applies the first theme of the definition its argument names.
        /// </summary>
        private void HandleClick(object sender, FacadeEventArgs e)
        {
            var commandName = CommandName(e.ControlTag);
            // A click with no active presentation, or on a control without a command, does
            // nothing.
            if (e.Presentation == null || commandName == null)
            {
                return;
            }

            if (commandName == RibbonConstants.CommandNameInsertContentWithContentChooser)
            {
                this.contentItemsHandler.InsertContentWithContentChooser(e.Presentation);
            }
            else if (commandName == RibbonConstants.CommandNameInsertPicture)
            {
                // The picture goes onto the first selected slide; with no slide selected nothing
                // is inserted.
                var slide = this.ribbonHolder.GetSelectedSlides().FirstOrDefault();
                if (slide != null)
                {
                    // The command's argument is handed to the picture handler as is, and is empty
                    // when the tag has none.
                    this.pictureHandler.InsertPicture(CommandArgument(e.ControlTag), slide);
                }
            }
            else if (IsThemeCommand(commandName))
            {
                // A plain theme button always uses index 0, the definition's first theme; gallery
                // clicks pass the clicked item's index instead.
                this.ApplyTheme(commandName, CommandArgument(e.ControlTag), 0, e.Presentation);
            }
        }

        private void HandleGalleryGetItemsCount(object sender, FacadeGetIntegerEventArgs e)
        {
            var commandName = CommandName(e.ControlTag);
            // With no presentation ReturnInteger is left as the event set it.
            if (e.Presentation == null)
            {
                return;
            }

            if (commandName == RibbonConstants.CommandNameInsertSmartObject)
            {
                // The smart object gallery's size comes from the smart object handler for this
                // presentation.
                e.ReturnInteger = this.smartObjectHandler.GetSmartObjectItemsCount(e.Presentation);
            }
            else if (IsThemeCommand(commandName))
            {
                // One gallery item per entry of the theme dictionary for the definition that the
                // command's argument names.
                e.ReturnInteger = this.Themes(e.ControlTag, e.Presentation).Count;
            }
        }

        /// <summary>
        /// A theme is labelled with the name of its first theme file.
        /// </summary>
        private void HandleGalleryGetItemLabel(object sender, FacadeGetGalleryStringEventArgs e)
        {
            var commandName = CommandName(e.ControlTag);
            if (e.Presentation == null)
            {
                return;
            }

            if (commandName == RibbonConstants.CommandNameInsertSmartObject)
            {
                e.ReturnString = this.smartObjectHandler.GetTitleFromSmartObject(e.Presentation, e.GalleryItemIndex);
            }
            else if (IsThemeCommand(commandName))
            {
                // The gallery index is used as a position in the dictionary's enumeration; for
                // example, index 2 takes the third entry, and a first file "Themes/Blue.thmx"
                // gives the label "Blue".
                e.ReturnString = Path.GetFileNameWithoutExtension(this.Themes(e.ControlTag, e.Presentation).Values.ElementAt(e.GalleryItemIndex).First());
            }
        }

        /// <summary>
        /// Only smart objects have pictures; themes are shown by their label.
        /// </summary>
        private void HandleGalleryGetItemImage(object sender, FacadeGetGalleryImageEventArgs e)
        {
            if (e.Presentation != null && CommandName(e.ControlTag) == RibbonConstants.CommandNameInsertSmartObject)
            {
                // The thumbnail comes from the smart object at the same gallery index used for its
                // label.
                e.ReturnValue = this.smartObjectHandler.GetThumbnailImageFromSmartObject(e.Presentation, e.GalleryItemIndex);
            }
        }

        private void HandleGalleryItemClick(object sender, FacadeGalleryEventArgs e)
        {
            var commandName = CommandName(e.ControlTag);
            if (e.Presentation == null)
            {
                return;
            }

            if (commandName == RibbonConstants.CommandNameInsertSmartObject)
            {
                // The gallery index selects which smart object is inserted, matching the count and
                // label callbacks.
                this.smartObjectHandler.InsertObject(e.Presentation, e.GalleryItemIndex);
            }
            else if (IsThemeCommand(commandName))
            {
                // The clicked gallery index chooses the theme within the definition named by the
                // argument.
                this.ApplyTheme(commandName, CommandArgument(e.ControlTag), e.GalleryItemIndex, e.Presentation);
            }
        }

        /// <summary>
        /// The command's argument names the theme definition (RibbonConstants' arguments).
        /// </summary>
        private IDictionary<string, IList<string>> Themes(string controlTag, IPresentation presentation)
        {
            // The list is fetched again from the themes list on every call, for the presentation
            // the callback concerns.
            return this.themesList.GetList(CommandArgument(controlTag), presentation);
        }

        private void ApplyTheme(string commandName, string themeDefinitionType, int themeIndex, IPresentation presentation)
        {
            if (commandName == RibbonConstants.CommandNameSetPresentationTheme)
            {
                // The whole-presentation command passes all of the presentation's slides.
                this.themesHandler.ApplyThemeToPresentation(presentation.Slides, presentation, themeDefinitionType, themeIndex, true);
            }
            else
            {
                // Any other theme command passes the slides selected at the time of the click,
                // read through the holder.
                this.themesHandler.ApplyThemeToSlides(this.ribbonHolder.GetSelectedSlides(), presentation, themeDefinitionType, themeIndex, true);
            }
        }

        private void HandlePresentationOpen(object sender, FacadeEventArgs e)
        {
            // Expressions are resolved across the presentation before the language is set on all
            // of its slides.
            this.contentHandler.ProcessExpressionsOnPresentation(e.Presentation);
            this.languageHandler.SetPresentationLanguageOnSlides(e.Presentation.Slides, e.Presentation);
        }

        private void HandlePresentationNewSlide(object sender, FacadeSlideEventArgs e)
        {
            // The new slide is wrapped in a one-element array so that the same slide-list methods
            // used on open serve a single slide.
            var slides = new[] { e.Slide };
            this.contentHandler.ProcessExpressionsOnSlides(slides, e.Presentation);
            this.languageHandler.SetPresentationLanguageOnSlides(slides, e.Presentation);
        }
    }
}

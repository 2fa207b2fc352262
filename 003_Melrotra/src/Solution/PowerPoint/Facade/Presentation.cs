using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Melrotra.Common;
using Melrotra.Common.StringExtensions;
using Melrotra.Solution.PowerPoint.Interface;
using Application = Microsoft.Office.Interop.PowerPoint.Application;
using ShapeRange = Microsoft.Office.Interop.PowerPoint.ShapeRange;

namespace Melrotra.Solution.PowerPoint.Facade {
    using PowerPoint = Microsoft.Office.Interop.PowerPoint;

    public class Presentation : IPresentation {
        private const string PresentationProjectIdTagName = "melrotraPresentationProjectId";
        private const string SmartContentConfigurationTagName = "melrotraPowerPointSmartContentConfiguration";

        private const string ConfigurationTagName = "melrotraPowerPointMasterTemplateConfiguration";
        // Deprecated. Only for older versions
        private const string ObsoleteConfigurationTagName = "OawPowerPointMasterTemplateConfiguration";
        private const string MasterPropertiesDataTagName = "OawDocPropSource";
        private const string LanguageTagName = "zoawLangId";
        private const string PowerPointMasterTemplateIdTagName = "melrotraPowerPointMasterTemplateId";

        private readonly ILegacyLogger logger;
        private readonly IWindowHandler windowHandler;
        private readonly IPowerPointFactory powerPointFactory;
        private PowerPoint.Presentation powerPointPresentation;
        private nint applicationWindowHandle;

        public Presentation(ILegacyLogger logger, IWindowHandler windowHandler, IPowerPointFactory powerPointFactory) {
            this.logger = logger;
            this.windowHandler = windowHandler;
            this.powerPointFactory = powerPointFactory;
            applicationWindowHandle = new IntPtr();
        }

        public object PresentationObject
        {
            get
            {
                return powerPointPresentation;
            }
        }

        public bool IsValid
        {
            get
            {
                return WrappedObjectIsValid();
            }
        }

        public IMaster HandoutMaster
        {
            get
            {
                return powerPointFactory.CreateMaster(powerPointPresentation.HandoutMaster);
            }
        }

        public IMaster NotesMaster
        {
            get
            {
                return powerPointFactory.CreateMaster(powerPointPresentation.NotesMaster);
            }
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public IList<ISlide> Slides
        {
            get
            {
                // A new wrapper list is built on each read, so changes to it do not affect the
                // presentation.
                var slides = new List<ISlide>();
                 
                foreach (PowerPoint.Slide s in powerPointPresentation.Slides)
                {
                    slides.Add(powerPointFactory.CreateSlide(s));
                }
                
                return slides;
            }
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public IList<IDesign> Designs
        {
            get
            {
                // A new wrapper is created for every design on each read.
                return (from PowerPoint.Design design in powerPointPresentation.Designs select powerPointFactory.CreateDesign(design)).ToList();
            }
        }

        public bool IsNewPresentation
        {
            get
            {
                // Path stays empty until the presentation has been saved to disk for the first
                // time.
                return powerPointPresentation.Path == string.Empty;
            }
        }

        public string FullName
        {
            get
            {
                return powerPointPresentation.FullName;
            }
        }

        public nint ApplicationWindowHandle
        {
            get
            {
                // The handle is cached. The lookups run only while it is still zero, each trying a
                // different pair of captions from the first document window.
                if (((IntPtr)applicationWindowHandle).ToInt32() == 0) {
                    // The window is activated before its caption is read for the search.
                    powerPointPresentation.Windows[1].Activate();
                    applicationWindowHandle = windowHandler.FindWindowPartial(powerPointPresentation.Windows[1].Caption,
                                                                              "PowerPoint");
                }

                if (((IntPtr)applicationWindowHandle).ToInt32() == 0) {
                    powerPointPresentation.Windows[1].Activate();
                    applicationWindowHandle = windowHandler.FindWindowPartial(powerPointPresentation.Windows[1].Caption,
                                                                              powerPointPresentation.Application.Caption);
                }

                if (((IntPtr)applicationWindowHandle).ToInt32() == 0) {
                    // Note: It is unclear, why this search with reversed parameters is working.
                    // I observed that this can occur when the presentation is moved to a non primary monitor.
                    // Furthermore the second search parameter contains a part in square brackets,
                    // which seems to be also unnecessary.
                    applicationWindowHandle = windowHandler.FindWindowPartial(powerPointPresentation.Application.Caption,
                                                                              string.Format("[{0}]", powerPointPresentation.Windows[1].Caption));
                }
                
                return applicationWindowHandle;
            }
        }

        /// <exception cref="InvalidCastException">If powerPointPresentationObject cannot be casted.</exception>
        /// <exception cref="COMException">An automation error occcured.</exception>
        public void Initialize(object powerPointPresentationObject)
        {
            // A null result means the object is not a presentation. It is turned into the same
            // exception a failed cast would give.
            powerPointPresentation = powerPointPresentationObject.CastTo<PowerPoint.Presentation>();
            if (powerPointPresentation == null) 
                throw new InvalidCastException("Object is not a Presentation.");
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public void SaveAs(string filePath, SaveFormat saveFormat)
        {
            ((_Presentation) powerPointPresentation).SaveAs(filePath,
                                                            TranslateSaveFormat(saveFormat),
                                                            MsoTriState.msoTriStateMixed);
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public void SetPowerPointTagValue(string tagName, string value)
        {
            // Adding a tag under an existing name replaces its value, so this method serves for
            // both creating and updating.
            powerPointPresentation.Tags.Add(tagName, value);
            logger.ComOperation("Added tag to presentation: " + tagName);
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public bool TagExists(string tagName)
        {
            for (int i = 1; i <= powerPointPresentation.Tags.Count; i++)
            {
                // Tag names are compared case-insensitively. The Tags collection is one-based.
                if (powerPointPresentation.Tags.Name(i).ToUpper() == tagName.ToUpper())
                {
                    return true;
                }
            }
            return false;
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public ISlide AddSlide(int index)
        {
            PowerPoint.Slide slide = powerPointPresentation.Slides.Add(index, PowerPoint.PpSlideLayout.ppLayoutCustom);
            logger.ComOperation("Added slide to presentation.");

            return powerPointFactory.CreateSlide(slide);
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public ISlide AddSlideCustomLayout(int index, string customLayout)
        {
            // Looks only in the first slide master's custom layouts and takes the first exact,
            // case-sensitive name match. With no match, the slide is added with the generic custom
            // layout.
            PowerPoint.CustomLayout resultLayout = powerPointPresentation.SlideMaster.CustomLayouts.Cast<PowerPoint.CustomLayout>().FirstOrDefault(l => l.Name == customLayout);
            ISlide newSlide = resultLayout == null ? AddSlide(index) : AddSlide(index, resultLayout);

            return newSlide;
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public bool HasMelrotraConfiguration()
        {
            // True when either the current or the obsolete configuration tag holds text.
            return this.GetMelrotraConfiguration().Length > 0;
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public string GetMasterPropertiesData()
        {
            return this.GetPowerPointTagValue(MasterPropertiesDataTagName);
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public int GetLanguageLcid()
        {
            // A missing tag reaches the conversion as an empty string.
            return this.GetPowerPointTagValue(LanguageTagName).ToIntegerFallbackZero();
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public string GetPresentationProjectId()
        {
            return this.GetPowerPointTagValue(PresentationProjectIdTagName);
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public string GetMelrotraConfiguration()
        {
            // The current tag takes precedence. The obsolete tag is read only when the current tag
            // is missing or empty.
            string result = this.GetPowerPointTagValue(ConfigurationTagName);

            if (result.Length == 0) {
                return this.GetPowerPointTagValue(ObsoleteConfigurationTagName);
            }
            return result;
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public string GetMelrotraSmartContentConfiguration()
        {
            return this.GetPowerPointTagValue(SmartContentConfigurationTagName);
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public string GetMelrotraMasterTemplateId()
        {
            return this.GetPowerPointTagValue(PowerPointMasterTemplateIdTagName);
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public void SetPresentationProjectId(string content)
        {
            this.SetPowerPointTagValue(PresentationProjectIdTagName, content);
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public void SetMelrotraConfiguration(string content)
        {
            this.SetPowerPointTagValue(ConfigurationTagName, content);
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public void SetMelrotraMasterTemplateId(string content)
        {
            this.SetPowerPointTagValue(PowerPointMasterTemplateIdTagName, content);
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public void SetMelrotraSmartContentConfiguration(string content)
        {
            this.SetPowerPointTagValue(SmartContentConfigurationTagName, content);
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public void ClearMelrotraTags()
        {
            // Only the two configuration tags and the master properties tag are removed. The
            // project id, smart content, master template id and language tags stay.
            this.DeleteTag(ConfigurationTagName);
            this.DeleteTag(ObsoleteConfigurationTagName);
            this.DeleteTag(MasterPropertiesDataTagName);
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public void SelectSlide(int index)
        {
            // Selection is skipped when the index is past the last slide.
            if (powerPointPresentation.Slides.Count >= index) {
                powerPointPresentation.Slides[index].Select();
            }
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public void Save()
        {
            try {
                // Save failures are logged and passed on, so callers know the file was not written.
                powerPointPresentation.Save();
            }
            catch (InvalidCastException) {
                logger.ComOperation("PowerPoint-Application: Presentation could not be saved.");
                throw;
            }
            catch (COMException) {
                logger.ComOperation("PowerPoint-Application: Presentation could not be saved.");
                throw;
            }
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public void CloseWithoutSave()
        {
            // The Application is captured before closing, because the presentation reference
            // cannot reach it once the presentation is closed.
            Application powerPointApplication = powerPointPresentation.Application;

            CloseWithoutSaveKeepApplicationOpen();

            try {
                // PowerPoint is quit only when no other presentation is still open. Alerts are
                // suppressed so Quit cannot show a prompt.
                if (powerPointApplication.Presentations.Count == 0) {
                    powerPointApplication.DisplayAlerts = PpAlertLevel.ppAlertsNone;
                    powerPointApplication.Quit();
                }
            }
            catch (COMException) {
                logger.ComOperation("PowerPoint-Application: PowerPoint-Presentation could not be saved or closed");
            }
            catch (InvalidCastException) {
                logger.ComOperation("PowerPoint-Application: PowerPoint-Presentation could not be saved or closed ");
            }
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        /// <exception cref="InvalidCastException">If the powerPointPresentation object cannot be casted.</exception>
        public void CloseWithoutSaveKeepApplicationOpen()
        {
            // The cast is outside the try, so a failed cast propagates, while close failures are
            // only logged.
            var wrapper = powerPointPresentation.CastTo<_Presentation>();
            try {
                // Marking the presentation saved makes Close discard changes without a save
                // prompt.
                wrapper.Saved = MsoTriState.msoTrue;
                wrapper.Close();
                logger.ComOperation("PowerPoint-Presentation: Presentation closed.");
            }
            catch (COMException) {
                logger.ComOperation("PowerPoint-Application: PowerPoint-Presentation could not be saved or closed");
            }
            catch (InvalidCastException) {
                logger.ComOperation("PowerPoint-Application: PowerPoint-Presentation could not be saved or closed ");
            }
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public void SetDocumentWindowVisibility(bool visible)
        {
            // No-op.
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public IDesign GetDesignByThemeId(string themeId)
        {
            foreach (PowerPoint.Design design in powerPointPresentation.Designs)
            {
                IDesign wrappedDesign = powerPointFactory.CreateDesign(design);
                if (wrappedDesign.ThemeId == themeId)
                {
                    return powerPointFactory.CreateDesign(design);
                }
            }
            return null;
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public void InsertSlidesFromPresentationAtStartOfPresentation(string presentationSourcePath)
        {
            // InsertFromFile inserts after the given index, so 0 places the slides before the
            // first slide.
            powerPointPresentation.Slides.InsertFromFile(presentationSourcePath, 0);
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public void InsertSlidesFromPresentationAtEndOfPresentation(string presentationSourcePath)
        {
            // Inserting after the last index appends the slides to the end.
            powerPointPresentation.Slides.InsertFromFile(presentationSourcePath, powerPointPresentation.Slides.Count);
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public void InsertSlidesFromPresentationAtCursorPosition(string presentationSourcePath)
        {
            var selectedSlideIndex = this.GetSelectedSlideIndex();
            // When no slide is selected the index is 0, which inserts at the start.
            powerPointPresentation.Slides.InsertFromFile(presentationSourcePath, selectedSlideIndex);
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public void InsertGroupedContentFromPresentationsSlideAtCursorPosition(string presentationSourcePath, int slideIndex)
        {
            // The target is flagged unsaved before anything else, so the pasted content counts as
            // a change and is not lost on a close without prompt.
            powerPointPresentation.Saved = MsoTriState.msoFalse;
            // Opened with ReadOnly and Untitled false and WithWindow true. The window is required
            // because GroupShapes groups through the source window's selection.
            PowerPoint.Presentation sourcePresentation = powerPointPresentation.Application.Presentations.Open(
                presentationSourcePath, MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoTrue);
            bool sourceClosed = false;
            try {
                // Read from the target window before anything is pasted, because pasting replaces the
                // selection that is being checked.
                bool selectionIsReplaceableShape = this.SelectionIsReplaceableShape();

                Slides slides = sourcePresentation.Slides;
                if (slides.Count > 0) {
                    Shapes slideShapes = slides[slideIndex].Shapes;
                    var shapes = slideShapes.Cast<PowerPoint.Shape>().Where(shape => powerPointFactory.CreateShape(shape).IsGroupable()).ToList();
                    bool shapesFound = shapes.Any();

                    if (shapesFound) {
                        PowerPoint.Shape groupedShape = this.GroupShapes(sourcePresentation, shapes);
                        // The copy must happen before the source is closed. Only the clipboard carries
                        // the shapes into the target.
                        groupedShape.Copy();
                    }

                    // Marked saved so Close does not prompt about the selection and grouping done in
                    // the source. The source is closed whether or not any groupable shapes were found.
                    sourcePresentation.Saved = MsoTriState.msoTrue;
                    sourcePresentation.Close();
                    sourceClosed = true;

                    if (shapesFound) {
                        // Pastes onto the slide range of the target's current selection, so the
                        // content lands on whichever slide is selected there.
                        var pastedShapes = powerPointPresentation.Windows[1].Selection.SlideRange.Shapes.Paste();
                        // Only a single empty object placeholder is replaced, and only by a picture or
                        // a chart. Any other paste is left where it landed.
                        if (selectionIsReplaceableShape && ShapeRangeIsResizable(pastedShapes)) {
                            this.ReplaceAndResizeShape(powerPointPresentation.Windows[1].Selection.ShapeRange[1], pastedShapes);
                        }
                        // The pasted shapes are selected only in slide view.
                        if (IsInSlideView()) {
                            pastedShapes.Select();
                        }
                    }
                }
            }
            finally {
                if (!sourceClosed) {
                    sourcePresentation.Saved = MsoTriState.msoTrue;
                    sourcePresentation.Close();
                }
            }
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public void SelectFirstSlideIfExists()
        {
            if (powerPointPresentation.Slides.Count > 0) {
                SelectSlide(1);
            }
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public bool IsInSlideView()
        {
            // Slide view means normal view with the second pane showing a slide, so the outline or
            // thumbnail pane having focus does not count.
            return powerPointPresentation.Windows[1].ViewType == PowerPoint.PpViewType.ppViewNormal
                && powerPointPresentation.Windows[1].Panes[2].ViewType == PowerPoint.PpViewType.ppViewSlide;
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public bool IsInSlideSorterView()
        {
            return powerPointPresentation.Windows[1].ViewType == PowerPoint.PpViewType.ppViewSlideSorter;
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public bool IsSlideSelected()
        {
            return this.GetSelectedSlideIndex() > 0;
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public void ApplyTheme(string themePath)
        {
            powerPointPresentation.ApplyTheme(themePath);
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        public void SetupPages(float heightInPoints, float widthInPoints)
        {
            // Both values are in points, with height set before width.
            powerPointPresentation.PageSetup.SlideHeight = heightInPoints;
            powerPointPresentation.PageSetup.SlideWidth = widthInPoints;
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        protected virtual void Dispose(bool disposing)
        {
            // After this call the reference is null, so every member that reaches the presentation
            // fails.
            powerPointPresentation.ReleaseComObjectIfNotNull();
            powerPointPresentation = null;
            logger.ComOperation("PowerPoint-Presentation: Released reference.");
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        private ISlide AddSlide(int index, PowerPoint.CustomLayout customLayout)
        {
            PowerPoint.Slide slide = powerPointPresentation.Slides.AddSlide(index, customLayout);
            logger.ComOperation("Added slide to presentation.");

            return powerPointFactory.CreateSlide(slide);
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        private PowerPoint.Shape GroupShapes(_Presentation presentation, ICollection<PowerPoint.Shape> shapesToGroup)
        {
            // A single shape is returned ungrouped, because a group needs at least two shapes.
            if (shapesToGroup.Count == 1) {
                return shapesToGroup.First();
            }

            foreach (var shape in shapesToGroup)
            {
                // msoFalse adds each shape to the existing selection instead of replacing it, so
                // the loop builds up one multi-shape selection.
                shape.Select(MsoTriState.msoFalse);
            }
            // Groups whatever is selected in the first window of the given presentation, so that
            // presentation must have a window.
            return presentation.Windows[1].Selection.ShapeRange.Group();
        }

        /// <summary>
        /// Determines the index of the currently selected slide.
        /// </summary>
        /// <exception cref="COMException">If the automation object has been already released.</exception>
        private int GetSelectedSlideIndex()
        {
            int result = 0;
            // Uses the application's active window, not this presentation's own window.
            DocumentWindow presentationWindow = powerPointPresentation.Application.ActiveWindow;
            // With no selection, SlideRange may throw. The index then stays 0, meaning no slide is
            // selected.
            if (presentationWindow.Selection.Type == PpSelectionType.ppSelectionNone) {
                try {
                    result = presentationWindow.Selection.SlideRange.SlideIndex;
                }
                catch (COMException) {}
            }
            else {
                result = presentationWindow.Selection.SlideRange.SlideIndex;
            }
            return result;
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        private string GetPowerPointTagValue(string tagName)
        {
            // A missing tag yields an empty string rather than an exception, so callers test
            // Length instead of catching.
            if (!TagExists(tagName)) {
                return string.Empty;
            }
            return powerPointPresentation.Tags[tagName];
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        private void DeleteTag(string tagName)
        {
            if (this.TagExists(tagName)) {
                powerPointPresentation.Tags.Delete(tagName);
            }
        }

        /// <exception cref="COMException">If the automation object has been already released.</exception>
        private bool ShapeRangeIsResizable(ShapeRange shapeRange)
        {
            // Only pictures and charts are resized into a replaced placeholder.
            return shapeRange.Type == MsoShapeType.msoPicture || shapeRange.Type == MsoShapeType.msoChart;
        }

        // checks if the current shape selection is a placeholder without content
        /// <exception cref="COMException">If the automation object has been already released.</exception>
        private bool SelectionIsReplaceableShape()
        {
            var selection = powerPointPresentation.Windows[1].Selection;
            if (selection.Type != PpSelectionType.ppSelectionShapes) {
                return false;
            }

            var shapeRange = selection.ShapeRange;
            // Replaceable means exactly one selected object placeholder that holds an auto shape
            // with a text frame containing no text, either no text at all or a text range of
            // length zero.
            return shapeRange.Count == 1 && shapeRange[1].Type == MsoShapeType.msoPlaceholder
                && shapeRange[1].PlaceholderFormat.Type == PpPlaceholderType.ppPlaceholderObject
                && shapeRange[1].PlaceholderFormat.ContainedType == MsoShapeType.msoAutoShape
                && shapeRange[1].HasTextFrame == MsoTriState.msoTrue
                && (shapeRange[1].TextFrame.HasText == MsoTriState.msoFalse
                    || (shapeRange[1].TextFrame.HasText == MsoTriState.msoTrue && shapeRange[1].TextFrame.TextRange.Length == 0));
        }

        // resizes a pasted shape to its replaced placeholders size keeping its aspect ratio
        /// <exception cref="COMException">If the automation object has been already released.</exception>
        private void ReplaceAndResizeShape(PowerPoint.Shape existingShape, ShapeRange replacingShapeRange)
        {
            // The aspect ratio is locked so that setting one dimension scales the other. The
            // caller's original lock setting is restored afterwards.
            var oldLockAspectRatio = replacingShapeRange.LockAspectRatio;
            replacingShapeRange.LockAspectRatio = MsoTriState.msoTrue;
            // A tall placeholder is fitted by width and the shape is centred vertically; otherwise
            // it is fitted by height and centred horizontally. Example: a 200x300 placeholder at
            // top 50 and a 400x200 paste give a paste of 200x100 at top 50+150-50=150.
            if (existingShape.Height > existingShape.Width) {
                replacingShapeRange.Width = existingShape.Width;
                replacingShapeRange.Left = existingShape.Left;
                replacingShapeRange.Top = existingShape.Top + existingShape.Height / 2 - replacingShapeRange.Height / 2;
            }
            else {
                replacingShapeRange.Height = existingShape.Height;
                replacingShapeRange.Top = existingShape.Top;
                replacingShapeRange.Left = existingShape.Left + existingShape.Width / 2 - replacingShapeRange.Width / 2;
            }
            replacingShapeRange.LockAspectRatio = oldLockAspectRatio;

            // The placeholder is deleted only after the new shape has taken its position.
            existingShape.Delete();
        }

        private PpSaveAsFileType TranslateSaveFormat(SaveFormat saveFormat)
        {
            PpSaveAsFileType nativePpSaveAsFileType;
            switch (saveFormat)
            {
                case SaveFormat.FormatDefault:
                    nativePpSaveAsFileType = PpSaveAsFileType.ppSaveAsDefault;
                    break;
                case SaveFormat.FormatPresentation:
                    nativePpSaveAsFileType = PpSaveAsFileType.ppSaveAsPresentation;
                    break;
                case SaveFormat.FormatShow:
                    nativePpSaveAsFileType = PpSaveAsFileType.ppSaveAsShow;
                    break;
                case SaveFormat.FormatTemplate:
                    nativePpSaveAsFileType = PpSaveAsFileType.ppSaveAsTemplate;
                    break;
                case SaveFormat.FormatXMLPresentation:
                    nativePpSaveAsFileType = PpSaveAsFileType.ppSaveAsXMLPresentation;
                    break;
                default:
                    // Any format without a mapping throws instead of falling back to the default.
                    throw new ArgumentOutOfRangeException();
            }
            return nativePpSaveAsFileType;
        }

        private bool WrappedObjectIsValid() {
            try {
                // Reading Name is a cheap probe. A COMException means the underlying presentation
                // is closed or released.
                string dummy = powerPointPresentation.Name;
            }
            catch (COMException) {
                return false;
            }
            return true;
        }
    }
}

using System.Collections.Generic;
using Melrotra.Office.Interface;

namespace Melrotra.Solution.PowerPoint.Interface
{
    /// <summary>
    /// Describes the methods necessary for working with a presentation file.
    /// </summary>
    public interface IPresentation : IOfficeFile
    {
        /// <summary>
        /// Gets the presentation object representing the PowerPoint presentation.
        /// </summary>
        /// <value>The presentation object.</value>
        object PresentationObject { get; }

        /// <summary>
        /// Master used for handouts.
        /// </summary>
        IMaster HandoutMaster { get; }

        /// <summary>
        /// Master used for notes.
        /// </summary>
        IMaster NotesMaster { get; }

        /// <summary>
        /// Gets the slides.
        /// </summary>
        /// <value>The slides.</value>
        IList<ISlide> Slides { get; }

        /// <summary>
        ///   Gets a value indicating whether it is a new presentation.
        /// </summary>
        /// <value>
        /// 		<c>true</c> if it is a new presentation; otherwise, <c>false</c>.
        /// </value>
        bool IsNewPresentation { get; }

        /// <summary>
        /// All designs. GetDesignByThemeId looks one up by theme id and returns null when none
        /// matches.
        /// </summary>
        IList<IDesign> Designs { get; }

        /// <summary>
        /// Saves the presentation using the <paramref name="saveFormat"/> as <paramref name="filePath"/>.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="saveFormat">The save format.</param>
        void SaveAs(string filePath, SaveFormat saveFormat);

        /// <summary>
        /// Closes the presentation without save keep application open.
        /// </summary>
        void CloseWithoutSaveKeepApplicationOpen();

        /// <summary>
        /// Sets the power point tag value.
        /// </summary>
        /// <param name="tagName">Name of the tag.</param>
        /// <param name="value">The value.</param>
        void SetPowerPointTagValue(string tagName, string value);

        /// <summary>
        /// Checks whether the tag exists.
        /// </summary>
        /// <param name="tagName">Name of the tag.</param>
        bool TagExists(string tagName);

        /// <summary>
        /// Adds a slide at index and returns its wrapper.
        /// </summary>
        ISlide AddSlide(int index);

        /// <summary>
        /// Same as AddSlide, using the named custom layout.
        /// </summary>
        ISlide AddSlideCustomLayout(int index, string customLayout);

        /// <summary>
        /// Checks whether an Melrotra configuration is assigned to the presentation.
        /// </summary>
        /// <returns>Returns true if an Melrotra configuration is available.</returns>
        bool HasMelrotraConfiguration();

        /// <summary>
        /// Gets the presentation project id.
        /// </summary>
        /// <returns>The id of the presentation project.</returns>
        string GetPresentationProjectId();

        /// <summary>
        /// Gets the configuration of the presentation.
        /// </summary>
        /// <returns>Configuration of the presentation.</returns>
        string GetMelrotraConfiguration();

        /// <summary>
        /// Gets the configuration of the presentation.
        /// </summary>
        /// <returns>Configuration of the presentation.</returns>
        string GetMelrotraSmartContentConfiguration();

        /// <summary>
        /// Gets the id of the master template used by the presentation.
        /// </summary>
        /// <returns>Id of the master template.</returns>
        string GetMelrotraMasterTemplateId();

        /// <summary>
        /// Clears Melrotra tags from a given presentation.
        /// </summary>
        void ClearMelrotraTags();

        /// <summary>
        /// Sets the presentation project id.
        /// </summary>
        /// <param name="content">The id of a presentation project.</param>
        void SetPresentationProjectId(string content);

        /// <summary>
        /// Sets an Melrotra configuration for the presentation.
        /// </summary>
        /// <param name="content">Melrotra configuration.</param>
        void SetMelrotraConfiguration(string content);

        /// <summary>
        /// Sets an Melrotra configuration for the presentation.
        /// </summary>
        /// <param name="content">Melrotra configuration.</param>
        void SetMelrotraSmartContentConfiguration(string content);

        /// <summary>
        /// Sets the id of the master template used by the presentation.
        /// </summary>
        /// <param name="content">Master template id.</param>
        void SetMelrotraMasterTemplateId(string content);

        /// <summary>
        /// Selects the slide.
        /// </summary>
        /// <param name="index">The index.</param>
        void SelectSlide(int index);

        /// <summary>
        /// Gets a design object from it's GUID.
        /// </summary>
        /// <param name="themeId">The theme GUID.</param>
        /// <returns>The related Design Object, or null if it doesn't exist.</returns>
        IDesign GetDesignByThemeId(string themeId);

        /// <summary>
        /// Inserts the slides of the PPTX file into the c# Slide collection at the start of the Presentation object.
        /// </summary>
        /// <param name="presentationSourcePath">The presentation source path.</param>
        void InsertSlidesFromPresentationAtStartOfPresentation(string presentationSourcePath);

        /// <summary>
        /// Inserts the slides of the PPTX file into the c# Slide collection at the end of the Presentation object.
        /// </summary>
        /// <param name="presentationSourcePath">The presentation source path.</param>
        void InsertSlidesFromPresentationAtEndOfPresentation(string presentationSourcePath);

        /// <summary>
        /// Inserts the slides of the PPTX file into the c# Slide collection at the cursor position of the active presentation.
        /// </summary>
        /// <param name="presentationSourcePath">The presentation source path.</param>
        void InsertSlidesFromPresentationAtCursorPosition(string presentationSourcePath);

        /// <summary>
        /// Grouped Inserts the Content of the Shape from the specified slide of the PPTX file into the c# Slide collection at the cursor position of the active presentation.
        /// </summary>
        /// <param name="presentationSourcePath">The presentation source path.</param>
        /// <param name="slideIndex">The index number of the desired slide</param>
        void InsertGroupedContentFromPresentationsSlideAtCursorPosition(string presentationSourcePath, int slideIndex);

        /// <summary>
        /// Does nothing when there are no slides.
        /// </summary>
        void SelectFirstSlideIfExists();

        /// <summary>
        /// Checks whether the app is currently in slide view (or previously in sections view).
        /// </summary>
        /// <returns>True if in slide view, otherwise false.</returns>
        bool IsInSlideView();

        /// <summary>
        /// Checks whether the app is currently in slide sorter view.
        /// </summary>
        /// <returns>True if in slide sorter view, otherwise false.</returns>
        bool IsInSlideSorterView();

        /// <summary>
        /// Checks whether there is a slide (or shape) currently selected.
        /// </summary>
        /// <returns>True if a slide (or shape) is currently selected, otherwise false.</returns>
        bool IsSlideSelected();

        /// <summary>
        /// Applies the given theme to the whole presentation.
        /// </summary>
        /// <param name="themePath">Path to the theme path (remote or local).</param>
        void ApplyTheme(string themePath);

        /// <summary>
        /// Applies the given format to a presentation (size, etc).
        /// </summary>
        /// <param name="heightInPoints"></param>
        /// <param name="widthInPoints"></param>
        void SetupPages(float heightInPoints, float widthInPoints);
    }
}

/*
 * Settings of one table-of-contents entry: its ribbon appearance, the layout and title, insert
 * position and level texts of the table itself, and the matching settings for position indicator
 * slides.
 */
using System.Collections.Generic;
using Melrotra.Components.Tree;
using Melrotra.PowerPointMasterTemplate.TableOfContentsContainer;
using Melrotra.Validation;

namespace Melrotra.Components.TableOfContents
{
    public interface ITableOfContentsViewModel : ITreeNodeViewModel, ITableOfContentsBaseViewModel
    {
        /// <summary>
        /// The id name is the only value wrapped for validation.
        /// </summary>
        ValidatableValue<string> ValidatedIdName { get; set; }
        string Label { get; set; }
        string ImageMso { get; set; }
        string Image { get; set; }
        string Layout { get; set; }
        bool ShowToc { get; set; }
        string TableOfContentsTitle { get; set; }
        string Insert { get; set; }
        RelativePosition TableOfContentsInsertRelativePosition { get; set; }
        /// <summary>
        /// The table itself takes five level strings, Level1 to Level5.
        /// </summary>
        string Level1 { get; set; }
        string Level2 { get; set; }
        string Level3 { get; set; }
        string Level4 { get; set; }
        string Level5 { get; set; }
        bool ShowPositionIndicatorSlides { get; set; }
        bool UseSeparatePositionIndicatorSlides { get; set; }
        string PositionIndicatorSlidesLayout { get; set; }
        string PositionIndicatorSlidesTitle { get; set; }
        RelativePosition PositionIndicatorSlidesInsertRelativePosition { get; set; }
        /// <summary>
        /// Position indicator slides take four level strings, one fewer than the table.
        /// </summary>
        string PositionIndicatorSlidesLevel1 { get; set; }
        string PositionIndicatorSlidesLevel2 { get; set; }
        string PositionIndicatorSlidesLevel3 { get; set; }
        string PositionIndicatorSlidesLevel4 { get; set; }
        /// <summary>
        /// Display strings for each RelativePosition, shared by both insert-position properties.
        /// </summary>
        IDictionary<RelativePosition, string> InsertRelativePositions { get; }
    }
}
